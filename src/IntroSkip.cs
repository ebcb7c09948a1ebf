using UnityEngine;

public class IntroSkip : MonoBehaviour {

	//loads level 5 aka the main game
	public void Press() {
		// Scene index 5 in the build settings.
		Application.LoadLevel (5);
	}
}
