using UnityEngine;

/// <summary>
/// Common enemies die from any attack frame while the player is in range.
/// </summary>
public class EnemyDeath : MonoBehaviour {

	public bool inTrigger;

	//Sets true when player is in the enemy's trigger zone.
	void OnTriggerEnter2D(Collider2D other) {
		// Checks the "Player" tag, while damage to the player uses "PlayerDmg", so the two trigger
		// zones can be different colliders.
		if(other.CompareTag("Player")) {
			inTrigger = true;
		}
	}

	//Sets false when player leaves enemy's trigger zone.
	void OnTriggerExit2D(Collider2D other) {
		if(other.CompareTag("Player")) {
			inTrigger = false;
		}
	}

	void Update() {
		//If the player attacking is false, skip all commands inside, otherwise continue.
		if(!PlayerAttack.attacking) {
			return;
		}

		//Destroy enemy if player is in trigger zone and attacking.
		if(inTrigger) {
			// The 0.25 second delay lets this run on several frames first; repeated Destroy calls
			// on the same object do no harm.
			Destroy(gameObject, .25f);
		}
	}
	
}
