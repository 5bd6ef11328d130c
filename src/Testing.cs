using UnityEngine;

public class Testing : MonoBehaviour {

	public GUITexture ClaimBtn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		// Both the rect and the mouse position are screen pixels. Logs only on the press frame.
		if (ClaimBtn.GetScreenRect().Contains(Input.mousePosition))
		if(Input.GetMouseButtonDown(0))
		if(ClaimBtn.isActiveAndEnabled)
		{

		Debug.Log("fljhblfj");

		}



	}
}
