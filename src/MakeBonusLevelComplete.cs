/*
 * Counts seconds once the CanStartBonusLevel pref reads 1, and loads "SnowModeBonusLevelComplete"
 * when the count passes TimeToFailTheLevel.
 */
using UnityEngine;

public class MakeBonusLevelComplete : MonoBehaviour {

	public float TimeToFailTheLevel;
	public bool TempBool;
	public int CountForComplete;
	public static int tempint;
	// Use this for initialization
	void Start () {
		TempBool=true;
		tempint=60;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (CountForComplete);
	// TempBool makes the one-second repeat start only once; tempint counts down from 60 at the
	// same pace.
	if(TempBool && PlayerPrefs.GetInt ("CanStartBonusLevel")==1)
		{
		InvokeRepeating("StartCountDown",1f,1f);
			TempBool=false;
		}
		
		if (CountForComplete > TimeToFailTheLevel) {
			Debug.Log ("Bonus Level Completed");
			Application.LoadLevel ("SnowModeBonusLevelComplete");
		} 
	}
	
		void StartCountDown()
	{
		CountForComplete=CountForComplete+1;
		tempint--;

	}
}
