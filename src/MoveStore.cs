/*
 * Horizontal drag-and-coast scroll whose pixels-to-units factor is set in the Inspector through
 * SpeedMoveX. Any press starts the drag, and on release the last step decays by 5% per frame.
 */
using UnityEngine;


public class MoveStore : MonoBehaviour
{
	float xdiff = 0;
	float initx = 0;
	bool isMoving = false;
	float offset = 0.0f;

	public float MinValue;
	public float MaxValue;
	public float SpeedMoveX = 0.001f;
	
	
	
	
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
			offset = xdiff * SpeedMoveX;
			
		
		} else {
			offset = offset * 0.95f;
		}
		
		
		transform.Translate (offset, 0f, 0f);
		
		// MaxValue acts as the lower x limit and MinValue as the upper, so the scene values need
		// MaxValue at or below MinValue.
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
