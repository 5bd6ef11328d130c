/*
 * When SelectedFreeMode is 0, hides all levels and shows the one indexed by
 * NoOfLevelsFinishedInMode1. When it is 1, activates a random entry from 0-3 and leaves the others
 * as they are, so Levels needs at least four entries.
 */
using UnityEngine;

public class LevelInstantiater : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Levels;
	public int RandomLevelForFreeMode;
	void Start () {
		
		if(PlayerPrefs.GetInt("SelectedFreeMode")==0){
		
		Debug.Log("Number Of Levels Unlocked In Mode1="+PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));
		
		for(int i=0; i<Levels.Length;i++){
		Levels[i].gameObject.SetActive(false);
		}
		Levels[PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")].gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("SelectedFreeMode")==1){
			RandomLevelForFreeMode=Random.Range(0,4);
			Debug.Log("Free Mode");
			Levels[RandomLevelForFreeMode].gameObject.SetActive(true);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
