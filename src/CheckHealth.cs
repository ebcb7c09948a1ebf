using UnityEngine;

public class CheckHealth : MonoBehaviour {

	//destroys the health sprite on the map, if the player collides, and health isn't max, adds one to their health
	void OnTriggerEnter2D(Collider2D other) {
		if (other.CompareTag("PlayerDmg")) {
			// A heart is left on the map when health is already at 5, so it can still be picked up
			// later.
			if (PlayerHealth.heartHealth < 5) {
				Destroy (this.gameObject);
				PlayerHealth.heartHealth++;
			}
		}
	}
}
