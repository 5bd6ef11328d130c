using UnityEngine;

/// <summary>
/// Turns this sprite toward the main camera each frame.
/// </summary>
public class MakeSpriteToViewCam : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The up vector is negated, so the object faces the camera flipped upside down.
		transform.LookAt(Camera.main.transform.position, -Vector3.up);
	}
}
