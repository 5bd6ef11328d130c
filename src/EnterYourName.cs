/*
 * Draws an immediate-mode text field that holds up to six characters and logs its contents every
 * frame.
 */
using UnityEngine;

public class EnterYourName : MonoBehaviour {
	
	public GUIStyle style;
	
	public string newString="gkdgj";
	
	void OnGUI()
	{
		newString = GUI.TextField(new Rect(Screen.width/1.775f, Screen.height/1.62f, Screen.width/6, Screen.height/18), newString,6,style);	
			
	}
	void Update(){
		
		Debug.Log(newString);
	}
}
