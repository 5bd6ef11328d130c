using UnityEngine;
using UnityEngine.UI;

public class GEtInput : MonoBehaviour {

	[SerializeField]
	InputField input;
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Meant to be hooked to the InputField's events; it stores the text under "PlayerName" in
	/// PlayerPrefs.
	/// </summary>
	public void GetInput(string name)
	{
		PlayerPrefs.SetString("PlayerName", name);
		Debug.Log(PlayerPrefs.GetString("PlayerName"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
