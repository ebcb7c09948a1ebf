/*
 * Menu loads build scene 2, the same main menu scene PauseMenu.Menu loads.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {

	public void Menu() {
		Application.LoadLevel(2);
	}
}
