/*
 * PressMenu quits the application through Application.Quit and loads no scene at all.
 */
using UnityEngine;

public class MenuOther : MonoBehaviour {

	public void PressMenu () {
		Application.Quit ();

	}
}
