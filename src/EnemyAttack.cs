using UnityEngine;

public class EnemyAttack : MonoBehaviour {

	public bool trigger;
	
	/// <summary>
	/// Starts at zero, so the first hit lands only after the player has been in the zone for a full
	/// 2 seconds.
	/// </summary>
	private float attackTimer = 0.00f;
	private float attackCooldown = 2f;
	

	//Sets true when player is in the enemy's trigger zone.
	void OnTriggerEnter2D(Collider2D other) {
		if(other.CompareTag("PlayerDmg")) {
			trigger = true;
			attackTimer = 0f;
		}
	}

	//Sets false when player leaves enemy's trigger zone.
	void OnTriggerExit2D(Collider2D other) {
		if(other.CompareTag("PlayerDmg")) {
			trigger = false;
		}
	}

	//While the player is in the trigger zone, one health is taken each time the cooldown has passed
   void Update () {
	   attackTimer += Time.deltaTime;

	   if(trigger && attackTimer >= attackCooldown) {
		   attackTimer = 0f;
		   PlayerHealth.heartHealth--;
		   }
   }
}
