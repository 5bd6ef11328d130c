using UnityEngine;

/// <summary>
/// Turns the windmill about its local z axis.
/// </summary>
public class RotatewindMill : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // At 0.5 degrees per second, one full turn takes 720 seconds.
        transform.Rotate(0, 0, Time.deltaTime * 0.5f);
	}
}
