using UnityEngine;

public class LoadOnClick : MonoBehaviour {

	public void BackStory () { //this function is called on a button
		// LoadLevel takes effect only at the end of the frame, so these resets run before the new
		// scene starts.
		Application.LoadLevel(4);
		// The statics outlive scene loads, so a new run has to clear them here.
		CheckKey.hasKey = false; //resets the "hasKey" variable for the background story
		PlayerMovement.boss = 0; //resets the "boss" variable for teh background story
		PlayerMovement2.bossKill = false; //sets this variable to false so the user has to fight the boss.
		PlayerHealth.heartHealth = 5; //sets their health to 5.
	}

	public void Help() { //also called on a button
		Application.LoadLevel(3);
	}
}
