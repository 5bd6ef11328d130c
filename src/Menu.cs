/*
 * Drives the main menu. Start reports the Menu page to AdManager, and Update casts a ray on mouse
 * release to react to objects named ContinueBtn, DailyChallenge and DailyChallengePlay. Button
 * handlers punch-scale the object, play a click when SoundOn is 0 and delay the scene change by
 * 0.5 seconds with Invoke, so the effect shows first. Some actions load a scene directly; others
 * set LoadingNew1.LevelToLoad and load "Loading 1". ClaimBtnAction hides the bonus object and
 * starts a chain of cheetah animation states.
 */
using UnityEngine;
using System;

public class Menu : MonoBehaviour {

	public string message;
	public Animator CheetahAnimController;
	public GameObject MenuHeli;
	public int differentDate;
	public bool checktimebonus;
	
	System.DateTime currentdate = System.DateTime.UtcNow;
	
	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	
	public AudioClip ButtonActionSound;
	public int HowManyDays;
	
	public GameObject DailyBonusObject;
	
	public float letterPause = 0.01f;

	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;
	
	// Use this for initialization
	void Awake () {
		Debug.Log("TempForMonth"+PlayerPrefs.GetInt("TempForMonth"));
		Debug.LogError("Hashkey : "+PlayerPrefs.HasKey("IntroLevelIsDone")+"  :: "+PlayerPrefs.GetInt("IntroLevelIsDone"));
	}


	void Start () {
		AdManager.instance.RunActions(AdManager.PageType.Menu, 1, 0);
		PlayerPrefs.SetInt("CurrentlyPlayingMode1",1);
	}

	/// <summary>
	/// AnimToGo values 1, 2 and 3 are set at 0, 3 and 7 seconds after this call. ClaimBtnAction
	/// calls it 4 seconds in, so the changes land at 4, 7 and 11 seconds.
	/// </summary>
	void MakeTheSleep()
	{
		CheetahAnimController.SetInteger("AnimToGo",1);
		Invoke("MakeTheStand",3f);
	}

	void MakeTheStand()
	{
		CheetahAnimController.SetInteger("AnimToGo",2);
		
		Invoke("MakeTheRest",4f);

	}

	void MakeTheRest()
	{
		CheetahAnimController.SetInteger("AnimToGo",3);
	}

	void StartingTweens(){

	}


	void Update () 
	{  
   		 if(Input.GetMouseButtonUp(0)){
	         // Physics2D.Raycast only hits 2D colliders; the name of the hit object picks the
	         // button.
	         Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
	         Debug.DrawRay(ray.origin,ray.direction*10,Color.red);
	         RaycastHit2D hit = Physics2D.Raycast(ray.origin,ray.direction);
	         if(hit){
	         	// A hit on PLAY only logs here; Play is the public entry for that action.
	         	if(hit.collider.gameObject.name=="PLAY" && hit.collider.gameObject.activeInHierarchy )
	         	{
	         		Debug.Log("loggg "+PlayerPrefs.GetInt("IntroLevelIsDone"));
	         	}
	         	if(hit.collider.gameObject.name=="ContinueBtn" && hit.collider.gameObject.activeInHierarchy )
	         	{
	         		
	         		iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
	         		// A SoundOn value of 0 means the click sound plays.
	         		if(PlayerPrefs.GetInt("SoundOn")==0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("ContinueBtnAction",0.5f);
	         	}
	         	
	         	// DailyChallenge also needs FirstTimeCameToLevelSelection at 1 or more. Both
	         	// daily-challenge buttons call the same action, which clears
	         	// CanPlayDailyChallenge, so a second click no longer matches.
	         	if(hit.collider.gameObject.name=="DailyChallenge" && hit.collider.gameObject.activeInHierarchy && PlayerPrefs.GetInt ("CanPlayDailyChallenge")==1 && PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection")>=1)
	         	{
	         		
	         		iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
	         		if(PlayerPrefs.GetInt("SoundOn")==0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("DailyChallengePlayBtnAction",0.5f);
	         	}
	         	
	         	if(hit.collider.gameObject.name=="DailyChallengePlay" && hit.collider.gameObject.activeInHierarchy && PlayerPrefs.GetInt ("CanPlayDailyChallenge")==1)
	         	{
	         		
	         		iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
	         		if(PlayerPrefs.GetInt("SoundOn")==0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("DailyChallengePlayBtnAction",0.5f);
	         	}
	         }
	    }
	}
	
	void OnApplicationPause(bool pauseStatus=false){
	}
	
	
	void ClaimBtnAction()
	{
		PlayerPrefs.SetInt("CallTheDailyBonus",0);
		// The pref is written as 0 just before this read, so the block always runs.
		if(PlayerPrefs.GetInt("CallTheDailyBonus")==0)
		{
			Debug.Log("Dont Call The Bonus Page");
			MenuHeli.gameObject.GetComponent<Animator>().enabled=true;
			DailyBonusObject.gameObject.SetActive(false);
			Debug.Log("DontCallTheVideoPage");
			Invoke("MakeTheSleep",4f);
			StartingTweens();
			MenuHeli.gameObject.GetComponent<Animator>().enabled=true;
		}
	}
	
	void DailyChallengePlayBtnAction()
	{
		Debug.Log ("dailychallenge");
		PlayerPrefs.SetInt ("CanPlayDailyChallenge",0);
		// A SelectedFreeMode of 1 marks a daily-challenge run; Play sets it back to 0.
		PlayerPrefs.SetInt ("SelectedFreeMode",1);
		Application.LoadLevel ("Mode1");
	}
	
	void MakeTheContinueTrue()
	{
		
	}
	
	void PlayBtnAction()
	{
		
	}
	
	void PlayBtn2Action()
	{
		// Static, so the value is still there when "Loading 1" starts.
		LoadingNew1.LevelToLoad="Mode1LevelSelection";
		
		Application.LoadLevel("Loading 1");
	}
	
	void ContinueBtnAction()
	{
		Debug.Log ("continue...");
		LoadingNew1.LevelToLoad="IntroLevel";
		Application.LoadLevel("Loading 1");
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
			guitextureName.pixelInset = new Rect (0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
		}
		
	/// <summary>
	/// Public so a UI event can call it; it writes the mode prefs at once and loads through
	/// PlayBtn2Action after 0.5 seconds.
	/// </summary>
	public void Play()
	{
		if(PlayerPrefs.GetInt("SoundOn")==0)
		{
			gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
		}

		PlayerPrefs.SetInt ("SelectedFreeMode",0);
		PlayerPrefs.SetInt ("CanShowTheHuntFactor",1);
		Invoke("PlayBtn2Action",0.5f);
	}
	
	 public void Settings()
	 {
	 	
		Application.LoadLevel("SettingsScene");
	 }		
	
	
	 public void showLead()
    {
        // Relies on the AdManager.instance singleton being present in the scene.
        AdManager.instance.ShowLeaderBoards();  
		
    }
    
    public void showAch()
    {
           AdManager.instance.ShowAchievements();  
    }
    
    public void showmg()
    {
        AdManager.instance.ShowMoreGames(); 
    }
    
	void ShareToFacebook(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string redirectParameter)
	{
		Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID +
			"&link=" + WWW.EscapeURL(linkParameter) +
			"&name=" + WWW.EscapeURL(nameParameter) +
			"&caption=" + WWW.EscapeURL(captionParameter) +
			"&description=" + WWW.EscapeURL(descriptionParameter) +
			"&redirect_uri=" + WWW.EscapeURL(redirectParameter));
	}
}
