/*
 * Drags this object sideways with the pointer and lets it coast to a stop, keeping its x between
 * two Inspector bounds. A drag starts only for a press in the bottom third of the screen once the
 * "Gun1Buyed" preference is 1. The press flag is static, so every instance of this class shares
 * it.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
	float xdiff = 0;
	float initx = 0;
	float inity = 0;
	bool isMoving = false;
	float offset = 0.0f;

	public float MinValue;
	public float MaxValue;
	
	public static bool onpress = false;
	// Use this for initialization
	void Start ()
	{
		
	}

	void Scroll ()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (Input.mousePosition.y < Screen.height / 3f) {
				if (PlayerPrefs.GetInt ("Gun1Buyed") == 1) {
					onpress = true;
					initx = Input.mousePosition.x;
				}
			}
		}
		
		if (Input.GetMouseButtonUp (0)) {
			onpress = false;
		}
		
		if (onpress) {
			xdiff = (Input.mousePosition.x - initx);
			initx = Input.mousePosition.x;
			// A 20 pixel move since the last frame gives a step of 0.3 units.
			offset = xdiff * 0.015f;
			
		
		} else {
			offset = offset * 0.95f;
		}
		
		
		transform.Translate (offset, 0f, 0f);
		
		if (transform.position.x < MaxValue) {
			
			transform.position = new Vector3 (MaxValue, transform.position.y, transform.position.z);
			
		}
		
		
		if (transform.position.x > MinValue) {
					
			transform.position = new Vector3 (MinValue, transform.position.y, transform.position.z);
			
		}
		
	}
	
		// Update is called once per frame
	void Update ()
	{
		Scroll ();
		
	}
}
