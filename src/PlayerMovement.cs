using UnityEngine;
using System.Collections;

//this script makes the movement for the player not enabled for the final boss
public class PlayerMovement : MonoBehaviour {

	public static int boss;//a variable that gets checked to see how many levels the user has complete without dying
	Rigidbody2D rb2d;
	Animator anim;
	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector2 dir = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));//movement input
		//if input isn't zero, he moves, if it is zero, he doesn't move
		if (dir != Vector2.zero) {
			anim.SetBool("isWalking", true);

			anim.SetFloat("inputX", dir.x);
			anim.SetFloat("inputY", dir.y);
			
		} else {
			anim.SetBool("isWalking", false);

		}
		//adds movement to current position times speed and timeset.
		rb2d.MovePosition(rb2d.position + dir * Time.deltaTime  * 3f); 
	}

	//when the player reaches the exit while holding the key, they can move on to the next level
	void OnTriggerEnter2D (Collider2D other) {
		//checks to see if the user has the key
		if (other.CompareTag("Finish") && CheckKey.hasKey == true) {
			StartCoroutine (WaitTime());
			//stops the time
			Time.timeScale = 0;

		}
	}

	//waits 1 second, then loads the next level
	IEnumerator WaitTime() {
		// timeScale was set to 0 just before, so this scaled wait does not finish until something
		// sets it back above 0.
		yield return new WaitForSeconds(1);
		//adds one to the boss variable to check how many levels the player has completed without dying
		boss ++; 
		print (boss);
		CheckIfBoss ();
	}

	//checks to see if the boss variable is at 2
	void CheckIfBoss() {

		// The second level cleared goes to the boss instead of a reload.
		if (boss == 2) { 
			print ("boss");
			LoadBoss();
		} else {
			// Reloading the scene builds a new random level.
			Application.LoadLevel(Application.loadedLevel);
			CheckKey.hasKey = false; //resets key variable to false so that the new level can be played
		}
	}
	void LoadBoss() {
		// Scene index 7 in the build settings.
		Application.LoadLevel (7);
	}
}
