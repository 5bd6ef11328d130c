/*
 * Runs the first mode's level-selection screen. Start reads saved progress from PlayerPrefs,
 * scales the GUI textures to the screen, hides the help overlays and shows the level, lock and
 * completed-level groups, then passes the preselected level to AdManager. Update polls the mouse
 * every frame. It hit-tests GUITexture screen rects for the energy popup and the cash and badge
 * stores, and casts 2D rays for named colliders such as NextBtn, BackBtn and the level images. A
 * tapped level is written to SelectedLevelNo, and NextBtnAction then either loads GunChange or
 * opens a purchase. The static PlayerAtWhichState string and AdManager.PopOpened carry screen
 * state between frames; while PopOpened is set, only the energy popup's own buttons respond.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Mode1LevelSelection : MonoBehaviour {
	public GUITexture videobtn;
	public GUITexture SelectRegionHelpTex;
	public GUITexture SelectLevelHelpTex;
	public GUITexture ClickNextBtnHelpTex;
	public GUITexture NewWeaponReqHelptex;
	public GUITexture NextBtn;
	public GUITexture NewWeaponReqBtn;
	public GUITexture LevelnxtBtn;
	public GUITexture LevelBackBtn;
	/// <summary>
	/// Static, so it keeps its value across scene loads. Start sets it to 1 when
	/// CurrentlyPlayingMode1 is 1, and Update handles level-image taps only while it equals 1.
	/// </summary>
	public static int CurrentCount;   
	public int CurrentClickedLevel;
	public int SelectedLevel;
	public GUITexture BackBtn;
	/// <summary>
	/// The reference resolution that GuiTextureSizer scales every texture size against.
	/// </summary>
	private float buildTexPageWidth = 1280F;
	private float buildTexPageHeight = 800F;
	/// <summary>
	/// Compared against "SelectRegion", "SelectLevel" and "EnergyClicked" by BackBtnAction and the
	/// Escape handler. It is static, so a value set here is still there the next time this scene
	/// loads.
	/// </summary>
	public static string PlayerAtWhichState;
	public GameObject MissionText;
	public GUIText[] MissionTextDisplay;
	public GameObject[] Region;
	public GameObject[] LevelsIn1stMode;
	public GameObject[] LockLevelsInMode1;
	public GameObject Mode1Lvls;
	public GameObject Mode1LevelsLock;
	public GameObject Mode1CompletedLevels;
	public GUITexture HighlightedTexForMode1Levels;
	public GUITexture Mode1FreeMode;
	public bool FreeMode;
	public GameObject NEXTBtn;
	public GameObject NewWeaponReqObj;
	public string ClickedLevelNo;
	/// <summary>
	/// Armed when a press lands on a level image, cleared on release if the pointer moved more than
	/// 6 pixels horizontally, and always cleared at the end of each release.
	/// </summary>
	private bool CanClick;
	public static string ToWhichStatePlayerMovedFrmLvlSel;
	public static string ToWhichStateMoved;
	public GUIText SelectRegionText;
	public GUIText SelectLevelText;
	public GUIText ClickNextHelpText;
	public GUIText NewWeaponReqHelpText;
	/// <summary>
	/// Pointer x at the moment of the press, compared on release to tell a tap from a horizontal
	/// drag.
	/// </summary>
	private float MouseXStored;
	public GUITexture EnergyBg;
	public GUITexture Cashbg;
	public GUITexture Badgebg;
	public GameObject energyObj;
	public GUIText TotalNoOfBadges;
	public GUIText Totalcash;
	public GUIText presentEnergy;
	public GUIText TimeForNextEnergy;
	public GUITexture BlackBg;
	public GUITexture EnergyFrame;
	public GUITexture EnergyPurchase;
	public GUITexture EnergyVideo;
	public GUITexture EnergyClose;
	public GUITexture MissionNextBtn;
	public GUITexture MissionPrevBtn;
	public GameObject AnimalDisplayBg;
	public GameObject Blackbg;
	public GUITexture BalckBgTex;
	public AudioClip ButtonActionSound;
	public GameObject ButtonSoBj;
	public GameObject AnimalsObj;

	//Particles
	public GameObject InstPos1,InstPos2,InstPos3,InstPos4;

	void Start(){

		Debug.Log("unlocked  " + PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));

		ButtonSoBj.gameObject.SetActive(true);
		AnimalsObj.gameObject.SetActive(true);
		// The scene x position is multiplied, not offset, by the finished count plus 7. For
		// example, x = 2 with 3 levels finished gives 2 * 10 = 20. An x of 0 stays at 0.
		Mode1Lvls.transform.position = new Vector3(Mode1Lvls.transform.position.x *(PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1")+7),Mode1Lvls.transform.position.y,Mode1Lvls.transform.position.z);
		Mode1LevelsLock.transform.position = new Vector3(Mode1LevelsLock.transform.position.x *(PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1")+7),Mode1LevelsLock.transform.position.y,Mode1LevelsLock.transform.position.z);	
		Debug.Log("Levels Finished" + PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
		PlayerPrefs.SetInt("CanShowTheHuntFactor",1);
		energyObj.gameObject.SetActive(false);
		Debug.Log(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));

		// Full-screen backgrounds use the whole reference size, so they always cover the screen
		// whatever its resolution.
		GuiTextureSizer(BalckBgTex, buildTexPageWidth, buildTexPageHeight);
		GuiTextureSizer(BlackBg, buildTexPageWidth, buildTexPageHeight);
		GuiTextureSizer( EnergyFrame, 760, 536);
		GuiTextureSizer( EnergyPurchase, 274, 86);
		GuiTextureSizer( EnergyVideo, 274, 86);
		GuiTextureSizer( EnergyClose, 80, 80);
		GuiTextureSizer( EnergyBg, 215, 55);
		GuiTextureSizer( Cashbg, 215, 55);
		GuiTextureSizer( Badgebg, 215, 55);
		GuiTextureSizer( SelectRegionHelpTex, 700, 244);
		GuiTextureSizer( SelectLevelHelpTex, 64, 64);
		GuiTextureSizer( ClickNextBtnHelpTex, 700, 244);
		GuiTextureSizer( NewWeaponReqHelptex, 927, 270);

		SelectRegionText.text = "Tap on the region to select.";
		// Integer division: a 1280-pixel-wide screen gives size 32 here, and Screen.width / 60
		// gives 21 for the counters.
		SelectRegionText.fontSize = Screen.width / 40;

		SelectLevelText.text = "Tap on the Mission1 to continue.";
		SelectLevelText.fontSize = Screen.width / 40;

		ClickNextHelpText.text = "Tap on the next to continue.";
		ClickNextHelpText.fontSize = Screen.width / 40;

		NewWeaponReqHelpText.text = "Oops! You need to upgrade your gun \nto complete the next mission.";
		NewWeaponReqHelpText.fontSize = Screen.width / 40;


		TotalNoOfBadges.text = PlayerPrefs.GetInt("TotalBadges").ToString();
		TotalNoOfBadges.fontSize = Screen.width / 60;

		Totalcash.text = PlayerPrefs.GetInt("TotalScore").ToString();
		Totalcash.fontSize = Screen.width / 60;

		// Resets selection state on every entry to the scene before saved progress is applied
		// below.
		PlayerPrefs.SetInt ("SelectedFreeMode", 0);
		FreeMode = false; //false for normal mode
		CurrentClickedLevel = 0;
		SelectedLevel = 0;
		MakeAllModeLevelsFalse ();
		HighlightedTexVisibleFalse ();
		MakeMode1AnimalsVisibleFalse ();
		SelectRegionHelpTex.enabled = false;
		SelectRegionText.enabled = false;
		SelectLevelHelpTex.enabled = false;
		NewWeaponReqHelptex.enabled = false;
		SelectLevelText.enabled = false;
		ClickNextHelpText.enabled = false;
		NewWeaponReqHelpText.enabled = false;
		ClickNextBtnHelpTex.enabled = false;
		NEXTBtn.gameObject.SetActive (false);
		// Called directly, so the region step is skipped and the level groups and NEXT button are
		// shown straight away.
		RegionBtnAction ();
		PlayerPrefs.SetInt ("SelectedLevelNo", 0);
		// Until FirstTimeCameToLevelSelection is set to non-zero, the back texture stays hidden.
		if (PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection") == 0) {
			BackBtn.enabled = false;
			Debug.Log ("First Time Came To The LevelSelection");
		}
		NewWeaponReqObj.gameObject.SetActive (false);
		Blackbg.gameObject.SetActive (false);
		Debug.Log("mode " + PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
		if (PlayerPrefs.GetInt ("CurrentlyPlayingMode1") == 1) {
			PlayerAtWhichState = "SelectLevel";
			CurrentCount = 1;
			// Resume path: SelectedLevelNo is zero-based, so storing the finished count preselects
			// the first unfinished level. With 3 finished it stores 3, the fourth level, which
			// NextBtnAction accepts because 3 <= 3.
			if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") >= 1) {
				Region [0].gameObject.SetActive (false);
				Mode1Lvls.gameObject.SetActive (true);
				Mode1LevelsLock.gameObject.SetActive (true);
				Mode1CompletedLevels.gameObject.SetActive (true);
				PlayerPrefs.SetInt ("SelectedLevelNo", PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
				Debug.Log ("mode selected " + PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
				WhiteTextTrue ();
				SelectedLevel = PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1");
				NEXTBtn.gameObject.SetActive (true);
				// Every lock is switched on first and the loop below then removes the finished
				// ones, so this order matters.
				MakeTheMode1LocksTrue ();
				MakeTheMode1CompletedLevelsTrue ();
				// Hides one lock per finished level starting at index 0. The finished count must
				// not exceed LockLevelsInMode1.Length.
				for (int i = 0; i < PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"); i++) {
					LockLevelsInMode1 [i].gameObject.SetActive (false);
				}
				for (int j = 0; j < PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"); j++) {
					if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") > 0) {
					}
				}
			}
		}
		Debug.Log ("Selected Level " + SelectedLevel);
		// SelectedLevel is 0 here unless the resume path above set it.
		AdManager.instance.RunActions (AdManager.PageType.LvlSelection, SelectedLevel);
	}



	/// <summary>
	/// Resources.Load runs once per spawn, and one BlueFireworkEffect is placed at each of the four
	/// anchor positions with that anchor's rotation.
	/// </summary>
	private void InstParticle(){
		Instantiate(Resources.Load("BlueFireworkEffect"), InstPos1.transform.position, InstPos1.transform.rotation);
		Instantiate(Resources.Load("BlueFireworkEffect"), InstPos2.transform.position, InstPos2.transform.rotation);
		Instantiate(Resources.Load("BlueFireworkEffect"), InstPos3.transform.position, InstPos3.transform.rotation);
		Instantiate(Resources.Load("BlueFireworkEffect"), InstPos4.transform.position, InstPos4.transform.rotation);
	}
	
	/// <summary>
	/// Shows every lock, including those of finished levels; Start hides the finished ones
	/// afterwards.
	/// </summary>
	private void MakeTheMode1LocksTrue()
	{
		for (int i = 0; i < LockLevelsInMode1.Length; i++) {
			LockLevelsInMode1 [i].gameObject.SetActive (true);
		}
	}
	
	private void MakeTheMode1CompletedLevelsTrue()
	{
	}
	
	/// <summary>
	/// RegionBtnAction calls this and then switches the same three groups back on, so the net
	/// effect there is to show them.
	/// </summary>
	private void MakeAllModeLevelsFalse()
	{
		Mode1Lvls.gameObject.SetActive(false);
		Mode1LevelsLock.gameObject.SetActive(false);
		Mode1CompletedLevels.gameObject.SetActive(false);
	}
	
	private void MakeTheRegionTexFalse(){
		for (int i = 0; i < Region.Length; i++) {
			Region [i].gameObject.SetActive (false);
		}
	}
	
	private void HighlightedTexVisibleFalse()
	{
	}
	
	private void WhiteTextTrue()
	{
	}
	
	private void MakeMode1AnimalsVisibleFalse()
	{
	}
	
	private void GetMoreEnergyAction(){
		// Records in FromMode1LevelSel which scene was left before the store loads.
		PlayerPrefs.SetString ("FromMode1LevelSel","MovedToEnergyStoreFrmMode1LevelSel");
		Application.LoadLevel ("EnergyStore");
	}
	
	/// <summary>
	/// Opens the same purchase, item 2, that a tap on a still-locked level opens.
	/// </summary>
	private void UnlockLevelsAction(){
		AdManager.instance.BuyItem(2,true);	}

	/// <summary>
	/// The popup is closed first if it is open. The checks are separate ifs in this order, so
	/// moving from "EnergyClicked" to "SelectRegion" does not also load the menu in the same call.
	/// "SelectRegion" and "SelectLevel" both load MenuNew.
	/// </summary>
	private void BackBtnAction(){
		if (energyObj.activeInHierarchy) {
			energyObj.gameObject.SetActive (false);
		} else {
			if (PlayerAtWhichState == "SelectRegion") {
				Debug.Log ("go back to the menu");
				Application.LoadLevel ("MenuNew");
			}
			if (PlayerAtWhichState == "EnergyClicked") {
				Debug.Log ("go back to the levelselection");
				energyObj.gameObject.SetActive (false);
				PlayerAtWhichState = "SelectRegion";
			}
			if (PlayerAtWhichState == "SelectLevel") {
				PlayerAtWhichState = "SelectRegion";
				Debug.Log ("go back to the region");
				Application.LoadLevel ("MenuNew");
			}
		}
	}

	void MakeDelay() {
		Debug.Log("false_____________");
		// Clearing this flag after a 0.5 second Invoke keeps the rest of Update blocked briefly
		// after the popup closes, so the closing click is not also handled as a tap on what lies
		// underneath.
		AdManager.PopOpened = false;
	}
	
	void Update () {
		// Only responds while the popup is actually shown, so the close button's rect cannot act
		// while the popup is hidden.
		if (EnergyClose.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyClose.isActiveAndEnabled && energyObj.activeInHierarchy) {
			energyObj.gameObject.SetActive (false);
			Invoke("MakeDelay",0.5f);
		}

		
		
		// The scene load is invoked at 0.1 seconds, before MakeDelay at 0.5 seconds, and is
		// blocked while the black overlay texture is enabled.
		if (EnergyPurchase.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyPurchase.isActiveAndEnabled && !BalckBgTex.isActiveAndEnabled) {
			Invoke("MakeDelay",0.5f);
			Invoke("GetMoreEnergyAction",0.1f);
		}

		if (EnergyVideo.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyVideo.isActiveAndEnabled) {
			// Initializes Unity Ads on first use, then shows the rewarded video only if that
			// placement reports ready; otherwise a toast is shown.
			if (!Advertisement.isInitialized){
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
			}
			print(Advertisement.IsReady());
			if (Advertisement.IsReady("rewardedVideo"))
			{
				// Only a Finished result grants the reward of 4 badges. A skipped or failed result
				// shows a toast instead.
				Advertisement.Show("rewardedVideo",new ShowOptions {resultCallback = result => {
						if (result == ShowResult.Finished){
							PlayerPrefs.SetInt("TotalBadges", PlayerPrefs.GetInt("TotalBadges")+4);
							iTween.FadeTo(gameObject, 0.4f, 1);
					}
					else{
						AdManager.instance.ShowToast("You skipped...life not added"); 
					}}});
			}
			else
			{
				AdManager.instance.ShowToast("Videos are not available"); 
			}
		}

		// Everything below, including store, level and back handling, is skipped while the energy
		// popup is open.
		if (AdManager.PopOpened) {
			return;
		}

		if (PlayerAtWhichState == "SelectRegion") {
		}
		if (PlayerAtWhichState == "SelectLevel") {
		}

		if (EnergyBg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled && !BalckBgTex.isActiveAndEnabled) {
			Debug.Log("---opened");
			// Stays true until MakeDelay runs after the popup's close or purchase button is
			// pressed.
			AdManager.PopOpened = true;
			energyObj.gameObject.SetActive(true);
		}
		// Refreshed every frame from PlayerPrefs, for example "7/10".
		presentEnergy.text = PlayerPrefs.GetInt ("Energy").ToString() + "/10";
		presentEnergy.fontSize = Screen.width / 60;
		// Concatenating with string.Empty turns the countdown value into text.
		TimeForNextEnergy.text = string.Empty + EnergyCalculator.CountDownTimer;
		TimeForNextEnergy.fontSize = Screen.width / 40;
		
		if (Cashbg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !BalckBgTex.isActiveAndEnabled) {
			PlayerPrefs.SetString ("FromMode1LevelSel","MovedToCashStoreFrmMode1LevelSel");
			Application.LoadLevel ("CashStore");
		}
		
		if (Badgebg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !BalckBgTex.isActiveAndEnabled) {
			PlayerPrefs.SetString ("FromMode1LevelSel","MovedToBadgeStoreFrmMode1LevelSel");
			Application.LoadLevel ("StoreBadge");
		}
		// A single 2D raycast along the camera ray. Each named-collider branch below is tested on
		// its own, so the hit object's name chooses the action.
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Debug.DrawRay (ray.origin, ray.direction * 10, Color.red);
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			
			if (hit && hit.collider.gameObject.name == "Region0" && hit.collider.gameObject.activeInHierarchy && !BalckBgTex.isActiveAndEnabled) {
				Debug.Log ("Clicked The Region");
				// The state changes at once, and RegionBtnAction runs 0.5 seconds later so the
				// punch-scale animation plays first.
				PlayerAtWhichState = "SelectLevel";
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke ("RegionBtnAction", 0.5f);
			}
			
			if (hit && hit.collider.gameObject.name == "NextBtn" && hit.collider.gameObject.activeInHierarchy) {
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				
				// The click sound plays only when SoundOn is 0.
				if(PlayerPrefs.GetInt("SoundOn")==0){
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				Invoke ("NextBtnAction", 0.5f);
				// Set immediately, before the delayed NextBtnAction reads saved progress and
				// possibly loads GunChange.
				ToWhichStatePlayerMovedFrmLvlSel = "CameToGunSelFromLevelsel";
			}
			
	
			if (hit&&hit.collider.gameObject.name=="GetMoreEnergy"&&hit.collider.gameObject.activeInHierarchy){
				Debug.Log("Clicked The Region");
				iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));
			}
			
			if (hit && hit.collider.gameObject.name == "SettingsBtn" && hit.collider.gameObject.activeInHierarchy && !BalckBgTex.isActiveAndEnabled) {
				PlayerPrefs.SetString ("FromMode1LevelSel","MovedToSettingsFrmMode1LevelSel");
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Application.LoadLevel ("SettingsScene");
			}
			
			if (hit && hit.collider.gameObject.name == "BackBtn" && hit.collider.gameObject.activeInHierarchy) {
				Debug.Log ("Clicked The Region");
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				// Delayed by 0.5 seconds so the punch animation is visible before any scene load.
				Invoke ("BackBtnAction", 0.5f);
			}
			
			if (hit && hit.collider.gameObject.name == "unlockLevelsBtn" && hit.collider.gameObject.activeInHierarchy) {
				Debug.Log ("Clicked The Region");
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke ("UnlockLevelsAction", 0.5f);
			}
			
			if (hit && hit.collider.gameObject.name == "Rateit" && hit.collider.gameObject.activeInHierarchy) {
				Application.OpenURL("market://details?id=com.daldalor.hunt3d");
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
			}

			if (hit && hit.collider.gameObject.name == "Closeit" && hit.collider.gameObject.activeInHierarchy) {
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke ("RateitAction", 0.5f);
			}
			
			if (hit && hit.collider.gameObject.name == "ShareClose" && hit.collider.gameObject.activeInHierarchy) {
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke ("ShareCloseAction", 0.5f);
			}
			
			if (hit && hit.collider.gameObject.name == "Sharebtn" && hit.collider.gameObject.activeInHierarchy) {
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke ("ShareBtnAction", 0.5f);
			}
			
		} if (Input.GetKeyDown(KeyCode.Escape)) {
			// Escape, which is also Android's back key in Unity, repeats BackBtnAction's logic
			// without the half-second delay.
			if (energyObj.activeInHierarchy) {
				energyObj.gameObject.SetActive (false);
			} else {
				if (PlayerAtWhichState == "SelectRegion") {
					Debug.Log ("go back to the menu");
					Application.LoadLevel ("MenuNew");
				}
				if (PlayerAtWhichState == "EnergyClicked") {
					Debug.Log ("go back to the levelselection");
					energyObj.gameObject.SetActive (false);
					PlayerAtWhichState = "SelectRegion";
				}
				if (PlayerAtWhichState == "SelectLevel") {
					PlayerAtWhichState = "SelectRegion";
					Application.LoadLevel ("MenuNew");
				}
			}
		}


		
		// Level taps are handled as a press-then-release pair so a drag across the level strip
		// does not select a level.
		if (CurrentCount == 1) {
			if (Input.GetMouseButtonDown(0)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
				RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);	
				// Tries names Level0ImgRegion0 through LevelNImgRegion0, where N is the array
				// length. A press only records the x position and arms CanClick.
				for (int i=0; i<=LevelsIn1stMode.Length; i++)
				{
					if(hit && hit.collider.gameObject.name=="Level" + i + "ImgRegion0" && hit.collider.gameObject.activeInHierarchy) 
					{
						CanClick = true;
						MouseXStored = Input.mousePosition.x;
					}		
				}
			}
			
			if (Input.GetMouseButtonUp (0)) {
				
				Debug.Log("MouseXStored : " + MouseXStored +  " :: " +  Input.mousePosition.x + " >> " +  Mathf.Abs(MouseXStored - Input.mousePosition.x));
				// Example: a press at x = 300 and a release at x = 310 differ by 10, which is more
				// than 6, so the release is treated as a drag and nothing is selected.
				if(Mathf.Abs(MouseXStored - Input.mousePosition.x) > 6f){
					CanClick = false;	
				}
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
				Debug.DrawRay(ray.origin, ray.direction*10,Color.red);	
				RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);				
				for (int i=0; i<=LevelsIn1stMode.Length; i++){
					if (hit && hit.collider.gameObject.name=="Level" + i + "ImgRegion0" && hit.collider.gameObject.activeInHierarchy && CanClick) {
						Debug.Log(i + " : " + hit.collider.gameObject.name + " :: " + PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"));
						// Converts the one-based number in the name to a zero-based index, so
						// Level3ImgRegion0 stores 2.
						PlayerPrefs.SetInt("SelectedLevelNo",i-1);
						// With nothing finished, a one-based i beyond the first level opens the
						// unlock purchase; once a level is finished, NextBtnAction below opens it.
						if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 0 && i > 1) {
							Debug.Log("open store");
							AdManager.instance.BuyItem(2,true);
						}
						
						// The first level is playable before any level has been finished.
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 0 && hit.collider.gameObject.name == "Level1ImgRegion0"){
							PlayerPrefs.SetInt ("SelectedFreeMode",0);
							if (PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection") == 0) {
								SelectLevelHelpTex.enabled = false;
								SelectLevelText.enabled = false;
							}
							Debug.Log (hit.collider.gameObject.name);
							
							ClickedLevelNo = hit.collider.gameObject.name;
							// Character 5 of the name is the digit right after "Level", so
							// "Level3ImgRegion0" gives 3 - 1 = 2. Reading a single character
							// matches i - 1 only for Level1 through Level9.
							SelectedLevel = (int)char.GetNumericValue (ClickedLevelNo [5]) - 1;
							MakeMode1AnimalsVisibleFalse ();
							HighlightedTexVisibleFalse ();
							WhiteTextTrue ();
							iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
							Debug.Log (SelectedLevel + " : " +PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"));
							// With nothing finished, SelectedLevelNo is 0 and 0 <= 0, so this
							// loads GunChange.
							NextBtnAction ();
							if (SelectedLevel < PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1")) {
							}
						}
						// Both branches of the comparison below call NextBtnAction, which decides
						// for itself. With 2 finished, Level3 stores 2 and loads GunChange, while
						// Level4 stores 3 and opens the purchase.
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") > 0){
							PlayerPrefs.SetInt ("SelectedFreeMode",0);
							if (PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection") == 0) {
								SelectLevelHelpTex.enabled = false;
								SelectLevelText.enabled = false;
							}
							ClickedLevelNo = hit.collider.gameObject.name;
							SelectedLevel = (int)char.GetNumericValue(ClickedLevelNo[5]) - 1;
							MakeMode1AnimalsVisibleFalse();
							HighlightedTexVisibleFalse();
							WhiteTextTrue();
							iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
							if (SelectedLevel < PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1")) {
								Debug.Log("Already Played");
								NextBtnAction();	
								
							} else {
								Debug.Log("playing now only");
								NextBtnAction();
							}
						}
					}
				}
				CanClick = false;
			}
		}
		// Checked on every release, outside the CurrentCount gate, so this button works whatever
		// the current selection state.
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			Debug.DrawRay(ray.origin, ray.direction*10,Color.red);	
			RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
			if (hit && hit.collider.gameObject.name=="NewWeaponReqBtn" && hit.collider.gameObject.activeInHierarchy) {
				iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", 0.1, "y", 0.1, "time", 0.5));
				Invoke("NewweaponReqAction",0.5f);
			}
		}
	}
	
	private void GiveCoins(){
		// Adds a fixed 100 to TotalScore.
		PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore")+100);
	}
	
	private void NextBtnAction()
	{
		Debug.Log ("hash " + PlayerPrefs.HasKey ("SelectedGunNumeberIs"));
		// GetInt returns 0 for a missing key, so a player with no saved gun is given gun 1 and it
		// is marked bought before the level check.
		if (PlayerPrefs.GetInt ("SelectedGunNumeberIs") == 0) {
			PlayerPrefs.SetInt ("SelectedGunNumeberIs", 1);
			PlayerPrefs.SetInt ("Gun1Buyed", 1);
		}
		// Levels up to and including the first unfinished one load GunChange; any later level
		// opens purchase item 2 instead.
		if (PlayerPrefs.GetInt ("SelectedLevelNo") <= PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1")) {
				Debug.Log ("CanMoveTo the Next Scene");
				Application.LoadLevel ("GunChange");
		} else {
			AdManager.instance.BuyItem(2,true);
		}
	}
	
	private void CheckingThenewWeaponReqBtnEnabling(){
		// Either count value hides the new-weapon prompt and its black background once Gun1Buyed
		// is 1.
		if (CurrentCount == 1 && PlayerPrefs.GetInt ("Gun1Buyed") == 1) {
			NewWeaponReqObj.gameObject.SetActive (false);
			Blackbg.gameObject.SetActive (false);
		}
		if (CurrentCount == 2 && PlayerPrefs.GetInt ("Gun1Buyed") == 1) {
			NewWeaponReqObj.gameObject.SetActive (false);
			Blackbg.gameObject.SetActive (false);
		}
	}
	
	private void NewweaponReqAction(){
		// Marks the gun-change entry path before loading the GunChange scene.
		ToWhichStatePlayerMovedFrmLvlSel="CameToGunChngFromLevelsel";
		Application.LoadLevel("GunChange");
	}
	
	/// <summary>
	/// Reached from Start and, 0.5 seconds after a Region0 tap, from Update. It hides every region
	/// object and then shows the level, lock and completed groups and the NEXT button.
	/// </summary>
	private void RegionBtnAction(){
		
		if (PlayerPrefs.GetInt ("FirstTimeCameToLevelSelection") == 0) {
			SelectRegionHelpTex.enabled = false;
			SelectRegionText.enabled = false;
			Debug.Log("First Time Clicking");
		}
		MakeTheRegionTexFalse ();
		Debug.Log ("The Mode Can playable");
		MakeMode1AnimalsVisibleFalse();
		HighlightedTexVisibleFalse();
		WhiteTextTrue();
		MakeAllModeLevelsFalse();
		Mode1Lvls.gameObject.SetActive(true);
		Mode1LevelsLock.gameObject.SetActive(true);
		Mode1CompletedLevels.gameObject.SetActive(true);
		NEXTBtn.gameObject.SetActive(true);
	}
	private void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight){
		// The inset starts at 0,0, so placement comes from the transform, and only the size is
		// scaled. For example, 215x55 on a 1920x1200 screen becomes 1920 * 215 / 1280 = 322.5 by
		// 1200 * 55 / 800 = 82.5 pixels.
		guitextureName.pixelInset = new Rect(0f, 0.0f,(Screen.width)*(textureWidth/buildTexPageWidth),(Screen.height)*(textureHeight/buildTexPageHeight));
	}
}
