/*
 * Drives the region-selection screen. On load it scales the GUITexture fields from a 1280×800
 * design layout to the current screen, fills the badge and cash counters from PlayerPrefs, and
 * shows each region image only once its progress counter in PlayerPrefs reaches a threshold. Every
 * frame, Update hit-tests the GUITexture buttons on mouse-down and raycasts 2D colliders on
 * mouse-up to pick a region or open a store, settings or the menu. A choice is written to
 * PlayerPrefs before a scene is loaded, usually through a 0.5 second Invoke so the punch-scale and
 * click sound can play first. While ContinueBtn is enabled, most other input is ignored.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class SelectRegion : MonoBehaviour {
	public GUITexture SelectMode1HelpTex,SelectMode2HelpTex;
	public GUITexture AlphaBg,ContinueBtn,HandTex;
	public GUIText SelectMode1Text,SelectMode2HelpText;
	public GUITexture EnergyBg,Cashbg,Badgebg,MoreGames,SettingBtnTex;
	public GameObject energyObj;
	public GUIText TotalNoOfBadges,Totalcash;
	public GameObject LockTex;
	public GUIText presentEnergy,TimeForNextEnergy;
	public GUITexture BlackBg,EnergyFrame,EnergyPurchase,EnergyVideo,EnergyClose;
	public AudioClip ButtonActionSound;

	/// <summary>
	/// Design reference resolution; GuiTextureSizer divides every requested size by these values to
	/// get a fraction of the real screen.
	/// </summary>
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;

	public GameObject Mode2Img,Mode3Img,Mode4Img,Mode5Img,Mode6Img,Mode1Img;
	void Start() {
		// Invoke delays and iTween tweens run on scaled time, so a timeScale of 0 carried over
		// from another scene would stop the delayed scene loads below from firing.
		if(Time.timeScale != 1f) {
			Time.timeScale=1f;
		}
		GuiTextureSizer(BlackBg, buildTexPageWidth, buildTexPageHeight);
		
		GuiTextureSizer(EnergyFrame, 760, 536);
		GuiTextureSizer(EnergyPurchase, 274, 86);
		GuiTextureSizer(EnergyVideo, 274, 86);
		GuiTextureSizer(EnergyClose, 80, 80);
		// The energy panel starts hidden and is opened by a tap on EnergyBg in Update.
		energyObj.gameObject.SetActive (false);
		// Reset on every visit so that free mode is set to 1 only by the free-mode branch in
		// Update.
		PlayerPrefs.SetInt ("SelectedFreeMode", 0);
		GuiTextureSizer(EnergyBg,215,55);
		GuiTextureSizer(Cashbg,215,55);
		GuiTextureSizer(Badgebg,215,55);
		GuiTextureSizer(MoreGames,72,51);
		GuiTextureSizer(SettingBtnTex,62,51);
		TotalNoOfBadges.text = PlayerPrefs.GetInt("TotalBadges").ToString();
		// Integer division keeps the font proportional to screen width, e.g. 1920 / 38 = 50.
		TotalNoOfBadges.fontSize = Screen.width/38;
		
		Totalcash.text = PlayerPrefs.GetInt("TotalScore").ToString();
		Totalcash.fontSize = Screen.width/38;

		GuiTextureSizer(SelectMode1HelpTex,927,270);
		SelectMode1Text.text="Tap On Eastern Region To Continue.";
		SelectMode1Text.fontSize = Screen.width/40;
		GuiTextureSizer(SelectMode2HelpTex,927,270);
		SelectMode2HelpText.text="Congratulations!\nYou have unlocked a new region.\nGet ready to hunt dangerous animals in unique\nregions.";
		SelectMode2HelpText.fontSize = Screen.width/47;		
		// The help overlays, continue button and hand all start hidden.
		SelectMode1HelpTex.enabled = false;
		SelectMode2HelpTex.enabled = false;
		SelectMode1Text.enabled = false;
		SelectMode2HelpText.enabled = false;
		LockTex.gameObject.SetActive (false);
		AlphaBg.enabled = false;
		ContinueBtn.enabled = false;
		HandTex.enabled = false;
		GuiTextureSizer(AlphaBg,buildTexPageWidth,buildTexPageHeight);
		GuiTextureSizer(ContinueBtn,246,77);
		GuiTextureSizer(HandTex,116,152);
		// The lock is shown only while fewer than 15 Mode1 levels are finished and no Mode2 level
		// has been finished yet.
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") < 15 && PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode2") == 0) {
			LockTex.gameObject.SetActive (true);
		}
		// Mode2Img appears at 15 finished Mode1 levels, and Mode1Img's Animator is stopped at that
		// point.
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") < 15) {
			Mode2Img.gameObject.SetActive (false);
		} else {
			Mode2Img.gameObject.SetActive (true);
			Mode1Img.gameObject.GetComponent<Animator>().enabled = false;
		}
		// Each of the remaining region images needs 10 finished levels in its own counter before
		// it becomes visible.
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInJeepMode") < 10) {
			Mode3Img.gameObject.SetActive (false);
		} else {
			Mode3Img.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenZone") < 10) {
			Mode4Img.gameObject.SetActive (false);
		} else {
			Mode4Img.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInKillorGetKilled") < 10) {
			Mode5Img.gameObject.SetActive (false);
		} else {
			Mode5Img.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("NoOfLevelsFinishedInAngryWolfs") < 10) {
			Mode6Img.gameObject.SetActive (false);
		} else {
			Mode6Img.gameObject.SetActive (true);
		}
	}
	/// <summary>
	/// Free-mode entry costs one energy. With Energy 3 the loading scene is requested and Energy
	/// becomes 2; with Energy 0 the player is sent to EnergyStore and nothing is spent. The
	/// decrement after LoadLevel still runs within this same call.
	/// </summary>
	void Mode1ActionFreeMode(){
		if (PlayerPrefs.GetInt("Energy") > 0) {
			LoadingNew1.LevelToLoad = "Safari_gameplay";
			Application.LoadLevel ("Loading 1");
			PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt("Energy") - 1);
		} else {
			Application.LoadLevel ("EnergyStore");
		}
	}
	void Update () {

		// GetScreenRect and Input.mousePosition both use screen pixels with the origin at the
		// bottom left, so the rects can be tested directly.
		if(EnergyBg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled && !ContinueBtn.enabled)
		{	Debug.Log ("Activate the Energyobj");
			energyObj.gameObject.SetActive (true);
		}
		if(MoreGames.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Application.OpenURL("market://search?q=pub:Sample Publisher");
		}
		if (EnergyVideo.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyVideo.isActiveAndEnabled) {
		
			// The ads SDK is initialized on the first tap if needed. If the placement is not ready
			// yet, the tap does nothing more.
			if (!Advertisement.isInitialized) {
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
			}
			print (Advertisement.IsReady());
			if (Advertisement.IsReady("rewardedVideo")) {
				Advertisement.Show("rewardedVideo", new ShowOptions {
					resultCallback = result => {
						Debug.Log("UnityAdsss=" + result.ToString());
						// Only a fully watched video grants the reward of 4 badges. Skipped or
						// failed results give nothing.
						if(result == ShowResult.Finished)
						{
							PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt("TotalBadges") + 4);
							iTween.FadeTo (gameObject, 0.4f, 1);
						}
					}
				});
			}
			
		}
		// Closing is accepted only while the energy panel is actually open.
		if (EnergyClose.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0) && EnergyClose.isActiveAndEnabled && !ContinueBtn.enabled && energyObj.activeInHierarchy) {
			energyObj.gameObject.SetActive (false);
		}
		// Rebuilt every frame so the counter tracks changes made elsewhere, e.g. "7/10".
		presentEnergy.text = PlayerPrefs.GetInt ("Energy").ToString () + "/" + 10;
		presentEnergy.fontSize = Screen.width/38;
		TimeForNextEnergy.text = "" + (EnergyCalculator.CountDownTimer);
		TimeForNextEnergy.fontSize = Screen.width/40;
		// Escape closes the energy panel if it is open; otherwise it returns to the main menu.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (energyObj.activeInHierarchy) {
				energyObj.gameObject.SetActive (false);
			} else {
				Application.LoadLevel ("MenuNew");
			}
		}
		if (Cashbg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !ContinueBtn.enabled) {
			PlayerPrefs.SetString ("FromSelRegion", "MovedToCashStoreFrmMode1LevelSel");
			// The click sound plays when the stored SoundOn value is 0, which is also what GetInt
			// returns for a key that was never set.
			if (PlayerPrefs.GetInt ("SoundOn") == 0) {
				gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
			}
			
			Application.LoadLevel ("CashStore");
		}
		if (Badgebg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !ContinueBtn.enabled)
		{
			PlayerPrefs.SetString ("FromSelRegion", "MovedToBadgeStoreFrmMode1LevelSel");
			if (PlayerPrefs.GetInt ("SoundOn") == 0) {
				gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
			}
			Application.LoadLevel("StoreBadge");
		}
		if(EnergyPurchase.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyPurchase.isActiveAndEnabled && !ContinueBtn.enabled)
		{
			if (PlayerPrefs.GetInt ("SoundOn") == 0) {
				gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
			}
			// The short delay lets the click sound start before the scene changes.
			Invoke("GetMoreEnergyAction",0.1f);
		}
		// Dismisses the unlock overlay and shows the hand. Because ContinueBtn.enabled becomes
		// false here, the other buttons respond again.
		if (ContinueBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ContinueBtn.isActiveAndEnabled) {
			LockTex.gameObject.SetActive (false);
			SelectMode2HelpTex.enabled = false;
			SelectMode2HelpText.enabled = false;
			AlphaBg.enabled = false;
			ContinueBtn.enabled = false;
			HandTex.enabled = true;
		}
		if (SettingBtnTex.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !ContinueBtn.enabled)
		{
			PlayerPrefs.SetString ("FromSelRegion", "MovedToSettingsFrmMode1LevelSel");
			if (PlayerPrefs.GetInt ("SoundOn") == 0) {
				gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
			}
			Application.LoadLevel("SettingsScene");
		}
		// Region sprites in the world are picked on button release by casting the main camera's
		// ray into 2D physics, so Camera.main must exist and each target needs a 2D collider.
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Debug.DrawRay (ray.origin, ray.direction * 10, Color.red);
			// No distance is passed, so the cast has no length limit. RaycastHit2D converts to
			// true only when a collider was hit.
			RaycastHit2D hit = Physics2D.Raycast (ray.origin, ray.direction);
			if (hit) {
				// Every branch matches on the GameObject name, so the scene objects must keep
				// exactly these names.
				if(hit.collider.gameObject.name == "Mode1Img" && hit.collider.gameObject.activeInHierarchy && !ContinueBtn.enabled)
				{
					// Below 15 finished levels the region leads to Mode1 level selection with the
					// hunt factor enabled. From 15 on, it enters free mode, which spends energy.
					if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < 15){

					Debug.Log("Clicked The Region");
						PlayerPrefs.SetInt("SelectedFreeMode",0);
					PlayerPrefs.SetInt("CanShowTheHuntFactor",1);
					iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", .1, "y", .1, "time", 0.5));
						if (PlayerPrefs.GetInt ("SoundOn") == 0) {
							gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
						}
					Invoke ("Mode1Action", 0.5f);
					}
					else{
						Debug.Log("FreeMode");
						PlayerPrefs.SetInt("SelectedFreeMode",1);
						PlayerPrefs.SetInt("CanShowTheHuntFactor",0);
						iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", .1, "y", .1, "time", 0.5));
						if (PlayerPrefs.GetInt ("SoundOn") == 0) {
							gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
						}
						Invoke ("Mode1ActionFreeMode", 0.5f);
					}
				}
				// Each region branch sets exactly one of the five region flags to 1 and the rest
				// to 0, then loads the same LevelSelection scene. The flags are written at once,
				// while the load waits 0.5 s, so they are stored before the scene changes.
				if(hit.collider.gameObject.name == "Mode2Img" && hit.collider.gameObject.activeInHierarchy && PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") >= 5 && !ContinueBtn.enabled) {
										
					iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", .1, "y", .1, "time", 0.5));		
					if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
					}
					Invoke ("Mode2Action", 0.5f);								
					PlayerPrefs.SetInt ("TanzaniaMode", 1);
					PlayerPrefs.SetInt ("MozambiqueMode", 0);
					PlayerPrefs.SetInt ("Namibia", 0);
					PlayerPrefs.SetInt ("SouthAfrica", 0);
					PlayerPrefs.SetInt("Canada",0);
				}
				if(hit.collider.gameObject.name == "Mode3Img" && hit.collider.gameObject.activeInHierarchy && PlayerPrefs.GetInt ("NoOfLevelsFinishedInJeepMode") >= 10)
				{				
					iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", .1, "y",.1,"time",0.5)) ;
					if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",0);
					PlayerPrefs.SetInt("MozambiqueMode",1);
					PlayerPrefs.SetInt("Namibia",0);
					PlayerPrefs.SetInt ("SouthAfrica", 0);
					PlayerPrefs.SetInt("Canada",0);
				}
				if(hit.collider.gameObject.name == "Mode4Img" && hit.collider.gameObject.activeInHierarchy && PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenZone") >= 10)
				{				
					iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", .1, "y",.1,"time",0.5)) ;
					if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",0);
					PlayerPrefs.SetInt("MozambiqueMode",0);
					PlayerPrefs.SetInt("Namibia",1);
					PlayerPrefs.SetInt ("SouthAfrica", 0);
					PlayerPrefs.SetInt("Canada",0);
				}
				if(hit.collider.gameObject.name == "Mode5Img" && hit.collider.gameObject.activeInHierarchy && PlayerPrefs.GetInt ("NoOfLevelsFinishedInKillorGetKilled") >= 5)
				{				
					iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", .1, "y",.1,"time",0.5)) ;
					if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",0);
					PlayerPrefs.SetInt("MozambiqueMode",0);
					PlayerPrefs.SetInt("Namibia",0);
					PlayerPrefs.SetInt ("SouthAfrica", 1);
					PlayerPrefs.SetInt("Canada",0);
				}
				if(hit.collider.gameObject.name == "Mode6Img" && hit.collider.gameObject.activeInHierarchy && PlayerPrefs.GetInt ("NoOfLevelsFinishedInAngryWolfs") >= 10)
				{				
					iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", .1, "y",.1,"time",0.5)) ;
					if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
					}
					Invoke("Mode2Action",0.5f);
					PlayerPrefs.SetInt("TanzaniaMode",0);
					PlayerPrefs.SetInt("MozambiqueMode",0);
					PlayerPrefs.SetInt("Namibia",0);
					PlayerPrefs.SetInt ("SouthAfrica", 0);
					PlayerPrefs.SetInt("Canada",1);
				}
				// Opens the energy store after the punch animation, the same as the EnergyPurchase
				// button.
				if (hit.collider.gameObject.name == "GetMoreEnergy" && hit.collider.gameObject.activeInHierarchy && !ContinueBtn.enabled) {
					Debug.Log("Clicked The Region");
					iTween.PunchScale (hit.collider.gameObject, iTween.Hash ("x", .1, "y", .1, "time", 0.5));
					if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
					}
					Invoke ("GetMoreEnergyAction", 0.5f);
				}
				if(hit.collider.gameObject.name == "SettingsBtn" && hit.collider.gameObject.activeInHierarchy && !ContinueBtn.enabled)
				{
					PlayerPrefs.SetString ("FromSelRegion", "MovedToSettingsFrmMode1LevelSel");
					iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",.1,"y",.1,"time",0.5));
					if (PlayerPrefs.GetInt ("SoundOn") == 0) {
						gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonActionSound);
					}
					Application.LoadLevel("SettingsScene");
				}
				// Mirrors the Escape key: an open energy panel is closed first, and otherwise the
				// menu is loaded.
				if (hit.collider.gameObject.name == "BackBtn" && hit.collider.gameObject.activeInHierarchy) {
					iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", .1, "y",.1,"time",0.5)) ;
					if(energyObj.activeInHierarchy)
					{
						energyObj.gameObject.SetActive (false);
					}
					else
					{
						Application.LoadLevel ("MenuNew");
					}
				}
			}
		}
	}
	/// <summary>
	/// Invoke calls this method by its string name, so renaming it silently breaks those calls. The
	/// origin tag is stored before leaving.
	/// </summary>
	void GetMoreEnergyAction()
	{
		PlayerPrefs.SetString ("FromSelRegion", "MovedToEnergyStoreFrmMode1LevelSel");
		Application.LoadLevel ("EnergyStore");
	}
	/// <summary>
	/// Invoked by name after the Mode1 punch animation.
	/// </summary>
	void Mode1Action()
	{
        Application.LoadLevel("Mode1LevelSelection");
    }
	/// <summary>
	/// Shared by all five region branches; the chosen region is identified only by the PlayerPrefs
	/// flags set before this runs.
	/// </summary>
	void Mode2Action()
	{
        Application.LoadLevel("LevelSelection");
    }
	/// <summary>
	/// Sets the inset size to the texture's share of the 1280×800 layout, with the offset at 0,0 so
	/// the position comes from the transform. For example, on a 1920×1080 screen a 215×55 texture
	/// becomes 1920×215/1280 = 322.5 by 1080×55/800 = 74.25 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
		guitextureName.pixelInset = new Rect(0, 0, Screen.width* (textureWidth/buildTexPageWidth), Screen.height* (textureHeight/buildTexPageHeight));
	}

}
