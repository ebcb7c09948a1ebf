using UnityEngine;

public class PauseMenu : MonoBehaviour {

	public GameObject PauseUI;
	private bool paused;
	// Use this for initialization
	void Start () {
		PauseUI.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetButtonDown("Pause")) {
			// Toggles, so the same button both pauses and resumes.
			paused = !paused;

		}

		//if the game is paused, PauseUI will be enabled and the game will pause as well
		//if the game isn't paused, PauseUI will be disabled and the game will continue to play
		if (paused) {
			PauseUI.SetActive(true);
			// timeScale 0 stops deltaTime and WaitForSeconds, but Update keeps running, so input
			// still gets read.
			Time.timeScale = 0;
		}

		if (!paused) {
			PauseUI.SetActive(false);
			Time.timeScale = 1;
		}
	}

	#region buttons
	//used on a button, when that button is selected, paused will be setfalse and the game will continue
	public void Resume() {
		paused = false;
	}

	//used on a seperate button. when clicked on, the main menu will be loaded
	public void Menu() {
		// timeScale is not reset here, so a scene loaded while paused stays frozen until something
		// sets it back to 1.
		Application.LoadLevel(2);
	}

	//used on a seperate button. when clicked on, the game will close
	public void Exit() {
		Application.Quit ();
	}

	#endregion
}
