/*
 * Hides every level object, then shows the one at the stored SelectedLevelNo index, which must lie
 * within the Levels array.
 */
using UnityEngine;

public class LevelInstFrozenMode2 : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	void Start () {
		Debug.Log("Number Of Levels Unlocked In Mode1="+PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2"));
		for(int i=0; i<Levels.Length;i++){
		Levels[i].gameObject.SetActive(false);
		}
		Levels[PlayerPrefs.GetInt("SelectedLevelNo")].gameObject.SetActive(true);

	}
}
