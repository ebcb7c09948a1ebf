using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public GameObject player;
	
	private Vector3 offset;//makes the camera follow any distance

	// Use this for initialization
	void Start () {

		// The starting gap between camera and player is kept for the rest of the scene.
		offset = transform.position - player.transform.position;

	}

	// Update is called once per frame
	void LateUpdate () {

		// LateUpdate runs after the player has moved this frame, so the camera never trails a
		// frame behind.
		transform.position = player.transform.position + offset;//makes the camera the distance of offset away
	}
}
