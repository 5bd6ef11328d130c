/*
 * Turns a gun model about its vertical axis. It spins slowly on its own, and a drag that starts
 * above the bottom sixth of the screen adds a spin set by how far the pointer has moved.
 */
using UnityEngine;

public class RotateGun : MonoBehaviour
{

	public GameObject RotatingGun;
	public Vector3 IniialValue = new Vector3(0, 0, 0);
	public Vector3 DiffValue = new Vector3(0, 0, 0);
	public bool Scroller;
	
	// Update is called once per frame
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (Input.mousePosition.y > Screen.height / 6f)
			{
				IniialValue = ConvertToViewport(Input.mousePosition);
				Scroller = true;
			}
		}
		
		if (Input.GetMouseButtonUp(0))
		{
			Scroller = false;
		}
		if (Scroller)
		{
			DiffValue = Vector3.Lerp(DiffValue, ConvertToViewport(Input.mousePosition) - IniialValue, Time.deltaTime * 3.5f);		
		}
		if (!Scroller)
		{
			RotatingGun.transform.Rotate(0, 10 * Time.deltaTime, 0);	
		}
        // DiffValue is not cleared when the mouse is released, so the last drag speed keeps
        // turning the gun alongside the idle spin.
        RotatingGun.transform.Rotate(0,-DiffValue.x * Time.deltaTime * 600, 0);
     
	}


	private Vector3 ConvertToViewport(Vector3 MousePos)
	{
		return new Vector3(MousePos.x / Screen.width, MousePos.y / Screen.height, 0);
	}
}
