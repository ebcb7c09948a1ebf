using UnityEngine;

/// <summary>
/// Counts player hits while attacking; five hits destroy the boss and flag the ending for
/// PlayerMovement2.
/// </summary>
public class BossDeath : MonoBehaviour {
	public bool inTrigger;
	public int attack;
	private bool hit; //true once the current attack has been counted

	//Sets true when player is in the enemy's trigger zone.
	void OnTriggerEnter2D(Collider2D other) {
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
			hit = false;
			return;
		}

		//Count one hit on the boss for each attack if player is in trigger zone.
		if(inTrigger && !hit) {
			hit = true;
			attack++;
			CheckBossDie();
		}
	}

	//Destroys the boss if it has been killed by the player
	void CheckBossDie() {
		// Uses ==, so the check fires once, on the fifth hit only.
		if (attack == 5) {
			PlayerMovement2.bossKill = true;
			Destroy(gameObject, .25f);
		}
	}
	
}
