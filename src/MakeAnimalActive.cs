using UnityEngine;

/// <summary>
/// Keeps Animal hidden until TimeToFailTheLevel seconds after scene load.
/// </summary>
public class MakeAnimalActive : MonoBehaviour {

	public float TimeToFailTheLevel;
	public GameObject Animal;

	// Use this for initialization
	void Start () {
		Animal.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// timeSinceLevelLoad restarts with each scene, so the delay counts from this level's load.
		if(Time.timeSinceLevelLoad>TimeToFailTheLevel)
		{
			Animal.gameObject.SetActive(true);
		}
	}
}
