/*
 * Shows one level. With SelectedFreeMode at 0 it hides every level and activates the one at
 * SelectedLevelNo. At 1 it activates a random index from 0 to 3 without hiding the others.
 */
using UnityEngine;

public class LevelInstiatianterMode1 : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	public int RandomLevelForFreeMode;
	void Start () {
		if(PlayerPrefs.GetInt("SelectedFreeMode")==0){
		Debug.Log("Number Of Levels Unlocked In Mode1="+PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));
		for(int i=0; i<Levels.Length;i++){
		Levels[i].gameObject.SetActive(false);
		}
		Levels[PlayerPrefs.GetInt("SelectedLevelNo")].gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("SelectedFreeMode")==1){
			RandomLevelForFreeMode=Random.Range(0,4);
			Debug.Log("Free Mode");
			Levels[RandomLevelForFreeMode].gameObject.SetActive(true);
		}

	}
}
