using UnityEngine;

public class EnemyMovement : MonoBehaviour {

	Vector3 playerPosition;
	Vector2 enemyDir;
	float xDif;
	float yDif;
	float speed = 2f;
	
	Rigidbody2D rb2d;
	Animator anim;
	
	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

		//Enemy Direction subtracts the player's position from the enemy's position to see where its going to go
		playerPosition = GameObject.Find("Player").transform.position;
		xDif = playerPosition.x - transform.position.x;
		yDif = playerPosition.y - transform.position.y;
		enemyDir = new Vector2(xDif, yDif);
		// The animator only gets a new facing while moving, so the last facing stays when the
		// enemy stops.
		if (enemyDir != Vector2.zero) {
			anim.SetBool("enemyIsWalking", true);
			
			anim.SetFloat("enemyInputX", enemyDir.x);
			anim.SetFloat("enemyInputY", enemyDir.y);
			
		}else {
			anim.SetBool("enemyIsWalking", false);
			
		}
		// A force rather than a set velocity: speed builds up unless drag on the Rigidbody2D
		// limits it.
		rb2d.AddForce(enemyDir.normalized * speed);
	}
}
