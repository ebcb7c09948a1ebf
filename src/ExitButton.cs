/*
 * Closes the running application through Application.Quit whenever the public Exit method is
 * called.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour {

	public void Exit () {
		Application.Quit ();
	
	}

}
