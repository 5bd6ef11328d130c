using UnityEngine;

/// <summary>
/// Loads the menu scene after a fixed 2 second delay.
/// </summary>
public class LoadingNew : MonoBehaviour {

	public static string LevelToLoad;
	// Use this for initialization
	void Start () {
		// Overwrites any value set by a caller, so this always goes to the menu.
		LevelToLoad="MenuNew";		
		Invoke("LoadTheLevel",2f);
	}
	
	void LoadTheLevel() 
	{
		Application.LoadLevel(LevelToLoad);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
