using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour {

	public GameObject player; //sets the player object to variable
	/// <summary>
	/// Static so health carries over between levels; it starts from 5 again only when
	/// LoadOnClick.BackStory resets it.
	/// </summary>
	public static int heartHealth = 5; //sets their health to five
	
	private Image HealthImage; //creates a variable
	
	public Sprite empty; //gets sprites from the inspector
	public Sprite one;
	public Sprite two;
	public Sprite three;
	public Sprite four;
	public Sprite five;

	void Start () {
		//sets the HealthImage variable to the content of the image component 
		HealthImage = GetComponent<Image> (); 
		}
	
	void Update () {
		//sets teh ChangedHealth amount to the current HeathHealth value
		ChangedHealth (heartHealth);

		}

	public void ChangedHealth (int amount) { 
		//switch case for all of the health amounts
		//sets the image sprite to the proper sprite along with calling the Die method
		switch (amount) {
		// A fireball at 1 health leaves -1, which still counts as dead.
		case -1:
		case 0:
			HealthImage.sprite = empty;
			// While health stays at 0, this runs every frame and starts a new death coroutine each
			// time; the scene load ends it.
			Die ();
			break;
		case 1:
			HealthImage.sprite = one;
			break;
		case 2:
			HealthImage.sprite = two;
			break;
		case 3:
			HealthImage.sprite = three;
			break;
		case 4:
			HealthImage.sprite = four;
			break;
		case 5:
			HealthImage.sprite = five;
			break;
		}
	}
	public void Die() { //if health is 0, player gets destroyed, and the die screen pops up
		Destroy(player);
		StartCoroutine (DieScreen ());
	}

	IEnumerator DieScreen() { //loads a die screen if the player dies
		yield return new WaitForSeconds(2); 
		Application.LoadLevel(6);
	}

}
