/*
 * Horizontal drag-and-coast scroll, like the gated version, but any press starts it, at 0.001
 * units per pixel. The press flag is static, so all instances of this class move together while
 * pressed.
 */
using UnityEngine;

public class Move1 : MonoBehaviour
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
			onpress = true;
			initx = Input.mousePosition.x;
		}
		
		if (Input.GetMouseButtonUp (0)) {
			onpress = false;
		}
		
		if (onpress) {
			xdiff = (Input.mousePosition.x - initx);
			initx = Input.mousePosition.x;
			offset = xdiff * 0.001f;
			
		
		} else {
			// With no drag, the last step shrinks 5% per frame: a 20 pixel drag gives 0.02, then
			// 0.019, then 0.01805, easing to a halt.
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
