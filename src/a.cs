using UnityEngine;

public class a : MonoBehaviour {

	public GUITexture CameraBtn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The button rect and the mouse position are both screen pixels.
		if (CameraBtn.GetScreenRect().Contains(Input.mousePosition))
		if(Input.GetMouseButtonDown(0))
		if(CameraBtn.isActiveAndEnabled)
		{
		}
	
	}
}
