/*
 * Hides each entry of Levels, then shows the one at the saved SelectedLevelNo index, which must be
 * less than Levels.Length.
 */
using UnityEngine;

public class LevelInstantiaterkillorGetKilled : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	void Start () {
		Debug.Log("Number Of Levels Unlocked In Mode1="+PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled"));
		for(int i=0; i<Levels.Length;i++){
		Levels[i].gameObject.SetActive(false);
		}
		Levels[PlayerPrefs.GetInt("SelectedLevelNo")].gameObject.SetActive(true);

	}
}
