using UnityEngine;

public class FireBallSpawn : MonoBehaviour {

	Rigidbody2D rb2d;
	public GameObject fireBall; //gets the fireball object from the inspector

	void Start () {
		// The first fireball comes 1 second after Start, then one every 2 seconds.
		InvokeRepeating ("Spawn", 1f, 2f);//calls the spawn function every two seconds
	
	}
	
	void Spawn() {
		//sets the fireball position to this object's position
		GameObject content = (GameObject) Instantiate (this.fireBall,	 // this here is referring to the variable fireBall which contains the fireball object
		                                  this.gameObject.transform.position, //transform position from the inspector
		                                  this.gameObject.transform.rotation); 
		rb2d = content.GetComponent<Rigidbody2D> ();
		// Every fireball falls straight down at 4.5 units per second, whatever this object's
		// rotation is.
		rb2d.velocity = new Vector2 (0, -4.5f);
		// Each fireball is removed after 2 seconds, about 9 units of travel, unless it hits first.
		Destroy (content,	2f);

	}

}
