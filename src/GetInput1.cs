/*
 * On every GUI pass, copies the text of the touch keyboard into the EnterName label. Pressing the
 * button opens the keyboard, prefilled with the current text.
 */
using UnityEngine;

public class GetInput1 : MonoBehaviour
{
	public GUIText EnterName;
	public TouchScreenKeyboard keyboard;
	public string inputtext = "Enter Name";

	void OnGUI()
	{
    if (GUI.Button(new Rect(0, 10, 200, 32), "Enter Name"))
		{       
			keyboard = TouchScreenKeyboard.Open(inputtext);
		}
    if (keyboard != null)
		{
			inputtext = keyboard.text;
		}
		EnterName.text = inputtext;
	}
}
