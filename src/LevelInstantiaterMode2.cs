using UnityEngine;

/// <summary>
/// Activates only the level at SelectedLevelNo after turning all levels off; the index must be
/// below Levels.Length or Start throws.
/// </summary>
public class LevelInstantiaterMode2 : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	void Start () {
		Debug.Log(PlayerPrefs.GetInt("SelectedLevelNo"));
		Debug.Log("Number Of Levels Unlocked In Mode1="+PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));
		for(int i=0; i<Levels.Length;i++){
		Levels[i].gameObject.SetActive(false);
		}
		Levels[PlayerPrefs.GetInt("SelectedLevelNo")].gameObject.SetActive(true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
