/*
 * Pinch-to-scale for this object's transform. With exactly two touches, the change in finger
 * distance since the previous frame grows or shrinks the x and y scale together, clamped to 0
 * through 8.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour
{
	public GameObject ImageObject;
	public GameObject ImageObject1;
	public float perspectiveZoomSpeed = 0.5f;
	public float orthoZoomSpeed = 0.1f;
	// Use this for initialization
	void Start ()
	{
		
	}

	void Update ()
	{
		float ZoomChanger;

	ZoomChanger = Input.GetAxis("Mouse ScrollWheel");
		
		// if there are two touches on the device...
		
		
		if (Input.touchCount == 2) {
			
			Touch touchZero = Input.GetTouch (0);
			Touch touchOne = Input.GetTouch (1);
			
			//find the position in the previous frame of each touch
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// This is positive when the fingers close in, which shrinks the object. Going from 300
			// to 280 pixels apart gives 20, so with orthoZoomSpeed 0.1 a scale of 3 becomes 1.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
				
			Vector3 newscale = new Vector3 (transform.localScale.x - (deltaMagnitudeDiff * orthoZoomSpeed), transform.localScale.y - (deltaMagnitudeDiff * orthoZoomSpeed), transform.localScale.z);
			
				newscale.x = Mathf.Clamp (newscale.x, 0, 8);
				
				
				newscale.y = Mathf.Clamp (newscale.y, 0, 8);
						
			transform.localScale = newscale;
			
		}
	}

	
}
