using UnityEngine;

public class CheckKey : MonoBehaviour {

	/// <summary>
	/// Static so the key survives a scene reload; it has to be reset by hand before a new run or
	/// level.
	/// </summary>
	public static bool hasKey = false;
	//destroys the key object and sets the "hasKey" variable to true
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.CompareTag("PlayerDmg")) 
		{
			Destroy (this.gameObject);
			hasKey = true;
		}
	}
}
