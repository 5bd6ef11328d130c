using UnityEngine;

/// <summary>
/// On the main camera: a moving touch turns the camera, except while the zoom slider is held.
/// </summary>
public class TouchController : MonoBehaviour {

	public bool ZoomSlidebgClicking;
	/// <summary>
	/// Degrees turned for each pixel that the finger moves.
	/// </summary>
	public float TurnSpeed = 0.1f;

	void Update () {
		if (Input.touchCount > 0 && !ZoomSlidebgClicking) {
			Touch touch = Input.GetTouch (0);
			if (touch.phase == TouchPhase.Moved) {
				transform.Rotate (-touch.deltaPosition.y * TurnSpeed, touch.deltaPosition.x * TurnSpeed, 0);
			}
		}
	}
}
