using UnityEngine;

public class UIScale : MonoBehaviour {

	float scaleFactor;
	
	void Start () 
	{
				// Calculate how much we should scale this object to cover the screen space completely.
		scaleFactor = Camera.main.orthographicSize * Screen.width / Screen.height;
		// Example: size 5 at 1920x1080 gives 5*1.778 = 8.89, then /10.24 = 0.868.
		scaleFactor = scaleFactor / 10.24f; // Scale by the assumed horizontal image size

		transform.localScale = new Vector3(transform.localScale.x*scaleFactor, transform.localScale.y * scaleFactor, 1);


	}
	
	// Update is called once per frame
	void Update () {
	}
}
