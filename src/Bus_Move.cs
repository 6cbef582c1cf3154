using UnityEngine;

public class Bus_Move : MonoBehaviour {
	
	// Update is called once per frame

	void LateUpdate () {
		// Turns 1 degree per frame, so the speed follows the frame rate: 60 fps gives 60 degrees
		// per second.
		transform.Rotate (Vector3.up);
	}

}
