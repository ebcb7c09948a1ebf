using UnityEngine;
using System.Collections;

public class LoadOnStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(LoadMenu ());
	}
	IEnumerator LoadMenu () {
		// Scaled time: this waits only while timeScale is above 0.
		yield return new WaitForSeconds(3f); //loads the menu after 3 seconds
		Application.LoadLevel(2);
	}
}
