using UnityEngine;

public class PlayerMovement2 : MonoBehaviour {

	Rigidbody2D rb2d;
	Animator anim;
	public int boss;
	public static bool bossKill; //used to check if the bosses have been killed off

	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {

		//used to make movement on the player
		Vector2 dir = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));
		if (dir != Vector2.zero) {
			anim.SetBool("isWalking", true);

			anim.SetFloat("inputX", dir.x);
			anim.SetFloat("inputY", dir.y);
			
		} else {
			anim.SetBool("isWalking", false);

		}

		// Moves faster here than the 3 units per second in PlayerMovement.
		rb2d.MovePosition(rb2d.position + dir * Time.deltaTime  * 5f); //player movement

		//if bosses have been killed, starts the ending after 3 seconds
		if (bossKill) {
			// Set once the boss dies and never cleared in this scene, so a new Invoke is queued
			// every frame; the first one to run loads the ending.
			Invoke ("BossEnd", 3f);
		}
	

	}

	//loads the ending
	void BossEnd () {
		Application.LoadLevel (8);
	}
}
