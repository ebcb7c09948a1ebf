using UnityEngine;

public class PlayerAttack : MonoBehaviour {

	/// <summary>
	/// Static and read by every enemy and the boss, so it holds one player attack state for the
	/// whole scene.
	/// </summary>
	public static bool attacking;
	
	Animator anim;

	private float attackTimer;
	private float attackCool = 0.50f;

	// Use this for initialization
	void Awake () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

		//Begin the attack timer and allow attacking.
		attackTimer += Time.deltaTime;

		//If player presses space and hasn't attacked within the cooldown length, he is allowed to attack.
		if(Input.GetKeyDown(KeyCode.Space) && attackTimer >= attackCool)
		{
			anim.SetBool ("isAttacking" , true);
			attackTimer = 0f;
			attacking = true;
		}

		//Player can no longer attack within the duration of the cooldown.
		else if(attackTimer >= attackCool) {
			anim.SetBool("isAttacking" , false);
			attacking = false;
		}
	}
}
