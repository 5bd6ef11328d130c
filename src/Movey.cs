/*
 * Vertical drag-and-coast scroll: each frame's change in pointer y, times 0.02, moves this object
 * up or down. After release, the step decays by 5% per frame.
 */
using UnityEngine;

public class Movey : MonoBehaviour
{
	float ydiff = 0;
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
			if (Input.mousePosition.x < Screen.height / 3f) {
				onpress = true;
				inity = Input.mousePosition.y;
			}
		}
		
		if (Input.GetMouseButtonUp (0)) {
			onpress = false;
		}
		
		if (onpress) {
			ydiff = (Input.mousePosition.y - inity);
			inity = Input.mousePosition.y;
			// A 10 pixel upward move gives 0.2 units this frame.
			offset = ydiff * 0.02f;
			
		
		} else {
			offset = offset * 0.95f;
		}
		
		
		transform.Translate (0f, offset, 0f);
		
		// The y is held at or above MaxValue and at or below MinValue.
		if (transform.position.y < MaxValue) {
			
			transform.position = new Vector3 (transform.position.x, MaxValue, transform.position.z);
			
		}
		
		
		if (transform.position.y > MinValue) {
					
			transform.position = new Vector3 (transform.position.x, MinValue, transform.position.z);
			
		}
		
	}
	
		// Update is called once per frame
	void Update ()
	{
		Scroll ();
		
	}
}
