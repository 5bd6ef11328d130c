/*
 * Runs the level-fail screen. On start it notifies AdManager, slides the next button in, advances
 * the stored mode-progression flags, and shows the saved score and badge totals. Clicking the
 * object named NextBtn punches its scale, may play a sound, and half a second later loads the
 * Mode1 level-selection scene. The static mee reference lets other code reach this instance, for
 * example to refresh the score through UpdateTxt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class LevelFail : MonoBehaviour {

	//Previous Variables
	public GameObject next;
	
	//New Variable
	public GUITexture Popup;
	public Text TotalScore;
	public Text PopupText;
	public Text TotalBadges;
	public int RandomNumberForText;
	public AudioClip ButtonActionSound;
	/// <summary>
	/// Assigned in Start, so it refers to the most recently started instance and is unset before
	/// any has started.
	/// </summary>
	public static LevelFail mee;
	private float buildTexPageWidth=1280;
	private float buildTexPageHeight=800;
	
	// Use this for initialization
	void Start () {
		mee=this;
		AdManager.instance.RunActions(AdManager.PageType.LF,1,0);
		//Animating All the banners
		iTween.MoveFrom(next.gameObject,iTween.Hash("x",30,"time",0.6,"easeType",iTween.EaseType.easeOutSine));
		// Each check fires only on an exact count (7 for Mode2, 10 for the rest). It marks the
		// next mode as 1, the finished one as 2 and the one before as 3. Checks run in order, so
		// when several match, later writes win: with JeepMode and WaterZone both at 10,
		// CurrentlyPlayingJeepMode ends at 3.
		if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2")==7){
				Debug.Log("Mode2 Completed");
				PlayerPrefs.SetInt("CurrentlyPlayingJeepMode",1);
				PlayerPrefs.SetInt("CurrentlyPlayingMode2",2);
				PlayerPrefs.SetInt("CurrentlyPlayingMode1",3);
			}
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode")==10){
				Debug.Log("AAAAAAAAAA");
				PlayerPrefs.SetInt("CurrentlyPlayingWaterZone",1);
				PlayerPrefs.SetInt("CurrentlyPlayingJeepMode",2);
				PlayerPrefs.SetInt("CurrentlyPlayingMode2",3);
			}
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone")==10){
				Debug.Log("BBBBBBBBBB");
				PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone",1);
				PlayerPrefs.SetInt("CurrentlyPlayingWaterZone",2);
				PlayerPrefs.SetInt("CurrentlyPlayingJeepMode",3);
			}
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone")==10){
				PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode",1);
				PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone",2);
				PlayerPrefs.SetInt("CurrentlyPlayingWaterZone",3);
			}
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode")==10){
				PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",1);
				PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode",2);
				PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone",3);
			}
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled")==10){
				PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver",1);
				PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",2);
				PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode",3);
			}
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver")==10){
				PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs",1);
				PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver",2);
				PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",3);
			}
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs")==10){
				PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2",1);
				PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs",2);
				PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver",3);

			}
			// The last step of the chain points back to KillorGetKilled as the mode now playing.
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2")==10){
				PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",1);
				PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2",2);
				PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs",3);
			}
		RandomNumberForText=Random.Range(0,2);

		TotalScore.fontSize = Screen.width/35 ;
		// A missing key reads as 0, so a fresh install shows 0.
		TotalScore.text=""+PlayerPrefs.GetInt("TotalScore");
	

		TotalBadges.fontSize = Screen.width/35 ;
		TotalBadges.text=""+PlayerPrefs.GetInt("TotalBadges");
	
	}
	
	public void UpdateTxt(){
		// Rereads only TotalScore; the badge count keeps the value set in Start.
		TotalScore.text=""+PlayerPrefs.GetInt("TotalScore");
	}
	public void WatchVideo()
	{
		// Requests a reward video worth 1000 of the Coins reward type.
		AdManager.instance.ShowRewardVideo(1000,AdManager.RewardType.Coins);
		
	}
	
	// Update is called once per frame
	void Update () {
		    if (Input.GetMouseButtonUp(0)) {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);
        // A 2D raycast along the camera ray finds the clicked collider, and the button is
        // recognised by its object name.
        RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
        if (hit && hit.collider.gameObject.name=="NextBtn" && hit.collider.gameObject.activeInHierarchy) {
          	iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
			 // Sound plays when SoundOn is 0, which includes a key that was never set. The
			 // AudioSource must be on this object.
			 if(PlayerPrefs.GetInt("SoundOn")==0){
               gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
             }
             // The delay matches the 0.5 s punch, so the animation finishes before the scene
             // changes.
             Invoke("NextBtnAction",0.5f);
        }
    }
	}

	public void NextBtnAction(){
			// Both branches load Mode1LevelSelection, so the finished count does not change where
			// the button leads.
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")<=14){
				Application.LoadLevel("Mode1LevelSelection");
			}
			else{
			Application.LoadLevel("Mode1LevelSelection");
			}
	}
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth,float textureHeight)
	{
		guitextureName.pixelInset = new Rect (0, 0,Screen.width * (textureWidth/buildTexPageWidth), Screen.height * (textureHeight/buildTexPageHeight));
	}
}
