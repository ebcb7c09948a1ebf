using UnityEngine;
using System.Collections;

public class Disclaimer : MonoBehaviour {

	void Start () {
		StartCoroutine (Wait ());
	}

	//Waits for 10 seconds to let the jingle finish, then loads up the opening cutscene
	IEnumerator Wait() {
		// The wait is in scaled time, so a timeScale of 0 would stall it.
		yield return new WaitForSeconds(10);
		// Scene index 1 in the build settings.
		Application.LoadLevel(1);
	}
}
