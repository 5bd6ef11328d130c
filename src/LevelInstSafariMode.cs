using UnityEngine;

/// <summary>
/// Deactivates every level, then activates only the one at SelectedLevelNo, which must be in range.
/// </summary>
public class LevelInstSafariMode : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	void Start () {
		for(int i=0; i<Levels.Length;i++){
		Levels[i].gameObject.SetActive(false);
		}
		Levels[PlayerPrefs.GetInt("SelectedLevelNo")].gameObject.SetActive(true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
