using UnityEngine;

public class fireBall : MonoBehaviour {

	/// <summary>
	/// Two damage per fireball; a hit at 1 health leaves -1, which PlayerHealth also counts as
	/// dead.
	/// </summary>
	int dmg = 2; //if hit by a fireball, the player will take 2 damage

	//destroys the fireball, and subtracts health
	void OnTriggerEnter2D(Collider2D other) {
		if (other.CompareTag ("PlayerDmg")) {
			PlayerHealth.heartHealth -= dmg;
			Destroy (gameObject);
		}
	}
}
