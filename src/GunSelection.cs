	/*
	 * Runs the screen shown before a hunt. It sizes GUITexture widgets from a 1280x800 layout and
	 * shows the chosen gun, badges, cash and energy. Start reads saved progress from PlayerPrefs
	 * to decide whether an upgrade prompt blocks the Next path, then opens the zero-energy panel
	 * if energy is below one. Update checks GUITexture buttons by screen rectangle on mouse-down,
	 * and sprite buttons by name through a 2D raycast on mouse-up. NextBtnAction is the gate to
	 * gameplay: it picks the scene from whichever CurrentlyPlaying flag equals 1 and spends one
	 * energy.
	 */
	using UnityEngine;

/// <summary>
/// All inspector references must be assigned in the scene. Start and Update dereference them
/// without null checks, so an empty slot throws on the first frame.
/// </summary>
public class GunSelection : MonoBehaviour 
{
	/// <summary>
	/// GUITexture fields are sized once in Start through GuiTextureSizer. Those that act as buttons
	/// are hit-tested each frame in Update with GetScreenRect against the mouse position.
	/// </summary>
	public GUITexture NextBtn;
	public GUITexture GoUpgradeBtn;
	public GUITexture CancelBtn;
	public GUITexture BackBtn;
	public GUITexture WeaponblackImage;
	public GUITexture UpgradeHelpTex;
	public GUITexture HelpTex;
	/// <summary>
	/// Upgrade prompt panel. While it is active, Update ignores clicks on the energy, cash, badge
	/// and settings entries. Its Cancel and Continue paths set CanClickNext.
	/// </summary>
	public GameObject gunUpgradeObj;
	/// <summary>
	/// Shown by NextBtnAction or HuntBtnAction when CanClickNext is false, instead of loading a
	/// level. Its Continue button sets CanClickNext back to true and calls NextBtnAction again.
	/// </summary>
	public GameObject ContinueObj;
	public GUIText UpgradeInfo;
	/// <summary>
	/// Indexed by the saved SelectedGunNumeberIs value minus one, so element 0 belongs to gun
	/// number 1.
	/// </summary>
	public GameObject[] GunForVisiblity;
	/// <summary>
	/// Set in Start when LevelSelection.CurrentCount is 1 and CurrentlyPlayingMode1 is 2. While
	/// true, Start skips the upgrade checks and NextBtnAction loads no level.
	/// </summary>
	public bool FreeMode;
	/// <summary>
	/// Cleared whenever an upgrade prompt is forced or cancelled, and set again by the Continue
	/// buttons. NextBtnAction, HuntBtnAction and ChangeGunAction act only while it is true.
	/// </summary>
	public bool CanClickNext;
	public int SelectedGunNumber;
	public bool TempBool;
	public GameObject FooterObj;
	public GameObject GunsObj;
	public GameObject HeaderObj;
	public  GameObject UpperBar;
	/// <summary>
	/// Static, so the value survives the scene load and the next scene can read where the player
	/// came from.
	/// </summary>
	public static string ToWhichScenePlayerMoved;
	public GUIText UpgradeHelpText;
	public GUITexture EnergyBg;
	public GUITexture Cashbg;
	public GUITexture Badgebg;
	public GUIText TotalNoOfBadges;
	public GUIText Totalcash;
	/// <summary>
	/// Reset to "none" in every Start of this screen.
	/// </summary>
	public static string ToWhichStateMoved;
	/// <summary>
	/// Energy panel opened automatically when saved energy is below one. Back and Escape do nothing
	/// while only this panel is open, so EnergyClose is the way out of it.
	/// </summary>
	public GameObject EnergyObj;
	public GameObject WeaponNames;
	public GUIText presentEnergy;
	public GUIText TimeForNextEnergy;
	/// <summary>
	/// Energy panel opened by tapping EnergyBg. Unlike EnergyObj, it lets Back and Escape run and
	/// close it.
	/// </summary>
	public GameObject energyObj;
	public GUITexture BlackBg;
	public GUITexture EnergyFrame;
	public GUITexture EnergyPurchase;
	public GUITexture EnergyVideo;
	public GUITexture EnergyClose;
	public GUITexture MissionHadrBg;
	public GUITexture MissionhardFrame;
	public GUITexture MissionHardContinue;
	public GUITexture MissionHardCancel;
	public GUITexture GunDetails;
	public GUITexture Gun1detail1;
	public GUITexture Gun1detail2;
	public GUITexture Gun1detail3;
	public GUITexture Gun1detail4;
	public GUITexture BlackBgTransparent;
	public AudioClip ButtonActionSound;
	public GameObject ButtonsObj;

	//Timer Related
	private int TotalSeconds;
	private System.DateTime oldTime;
	private System.DateTime CurrentTme;
	private System.DateTime CurrentTime = System.DateTime.Now;
	public bool TimerOn;
	private int Timer = 60;
	/// <summary>
	/// Static text in minutes:seconds form that CountDown writes, and empties once energy is above
	/// nine.
	/// </summary>
	public static string CountDownTimer;
	/// <summary>
	/// Layout size that every GuiTextureSizer width and height is expressed in, so widgets scale to
	/// the actual screen.
	/// </summary>
	private	float buildTexPageWidth  = 1280;
	private	float buildTexPageHeight = 800;

	/// <summary>
	/// Looked up in Start by the object name "FreeGift". If no such object exists, Find returns
	/// null and the GetComponent call throws.
	/// </summary>
	public FreeGiftScript FreeGiftScriptObj;
	/// <summary>
	/// Four anchor objects whose positions and rotations InstParticle spawns a firework effect at.
	/// </summary>
	public GameObject InstPos1;
	public GameObject InstPos2;
	public GameObject InstPos3;
	public GameObject InstPos4;
	public bool TempBoolForPart;

	public GUITexture TaskDisplayFrame;
	public GUITexture TaskDisplayBG;
	public GUITexture TaskDisplayClose;
	public GUITexture HuntBtn;
	public GameObject TaskObj;
	public GameObject TaskPos;
	public GUIText TaskText;
	public GUIText CashToEarnText;
	public GUIText BadgesToEarnText;

	/// <summary>
	/// Set for 0.6 seconds after EnergyClose closes an energy panel. While set, the raycast path
	/// ignores NextBtn.
	/// </summary>
	bool waitClick=false;

	/// <summary>
	/// Order matters: widgets are sized and hidden first, the upgrade checks may open
	/// gunUpgradeObj, and OpenEnergyPop runs last so that zero energy hides any upgrade prompt
	/// again.
	/// </summary>
	void Start () 
	{
		TempBoolForPart = true;

		FreeGiftScriptObj = GameObject.Find("FreeGift").GetComponent<FreeGiftScript>();
		Debug.Log(TotalSeconds);

		// The task panel is sized here but left disabled. Only its close button in Update
		// interacts with it.
		GuiTextureSizer(TaskDisplayFrame,689,472);
		GuiTextureSizer(TaskDisplayClose,54,45);
		GuiTextureSizer(TaskDisplayBG,buildTexPageWidth,buildTexPageHeight);
		GuiTextureSizer(HuntBtn,219,69);

		TaskDisplayFrame.enabled = false;
		TaskDisplayBG.enabled = false;
		TaskDisplayClose.enabled = false;
		HuntBtn.enabled = false;

		GuiTextureSizer(BlackBgTransparent,buildTexPageWidth,buildTexPageHeight);

		// Sizes the four stat bars for the saved gun number; each higher gun gets equal or wider
		// bars. For example, gun 3 gives widths 120, 100, 90 and 110 at the 1280 layout. A value
		// outside 1 to 8 leaves the bars with their scene insets.
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 1)
		{
			GuiTextureSizer(Gun1detail1,100,16);
			GuiTextureSizer(Gun1detail2,80,16);
			GuiTextureSizer(Gun1detail3,70,16);
			GuiTextureSizer(Gun1detail4,90,16);
		}
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 2)
		{
			GuiTextureSizer(Gun1detail1,110,16);
			GuiTextureSizer(Gun1detail2,90,16);
			GuiTextureSizer(Gun1detail3,80,16);
			GuiTextureSizer(Gun1detail4,100,16);
		}
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 3)
		{
			GuiTextureSizer(Gun1detail1,120,16);
			GuiTextureSizer(Gun1detail2,100,16);
			GuiTextureSizer(Gun1detail3,90,16);
			GuiTextureSizer(Gun1detail4,110,16);
		}
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 4)
		{
			GuiTextureSizer(Gun1detail1,130,16);
			GuiTextureSizer(Gun1detail2,110,16);
			GuiTextureSizer(Gun1detail3,100,16);
			GuiTextureSizer(Gun1detail4,120,16);
		}
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 5)
		{
			GuiTextureSizer(Gun1detail1,135,16);
			GuiTextureSizer(Gun1detail2,120,16);
			GuiTextureSizer(Gun1detail3,110,16);
			GuiTextureSizer(Gun1detail4,125,16);
		}
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 6)
		{
			GuiTextureSizer(Gun1detail1,140,16);
			GuiTextureSizer(Gun1detail2,130,16);
			GuiTextureSizer(Gun1detail3,120,16);
			GuiTextureSizer(Gun1detail4,130,16);
		}
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 7)
		{
			GuiTextureSizer(Gun1detail1,145,16);
			GuiTextureSizer(Gun1detail2,140,16);
			GuiTextureSizer(Gun1detail3,130,16);
			GuiTextureSizer(Gun1detail4,135,16);
		}
		if(PlayerPrefs.GetInt("SelectedGunNumeberIs") == 8)
		{
			GuiTextureSizer(Gun1detail1,150,16);
			GuiTextureSizer(Gun1detail2,145,16);
			GuiTextureSizer(Gun1detail3,140,16);
			GuiTextureSizer(Gun1detail4,140,16);
		}
		GuiTextureSizer(GunDetails,403,215);

		GuiTextureSizer(MissionHadrBg,buildTexPageWidth,buildTexPageHeight);
		GuiTextureSizer(MissionhardFrame,760,400);
		GuiTextureSizer(MissionHardContinue,280,84);
		GuiTextureSizer(MissionHardCancel,280,84);

		GuiTextureSizer(BlackBg,buildTexPageWidth,buildTexPageHeight);
		GuiTextureSizer(EnergyFrame,760,536);
		GuiTextureSizer(EnergyPurchase,274,86);
		GuiTextureSizer(EnergyVideo,274,86);
		GuiTextureSizer(EnergyClose,80,80);

		// Both energy panels start closed and the weapon names shown. OpenEnergyPop at the end of
		// Start may reopen EnergyObj.
		energyObj.gameObject.SetActive (false);
		EnergyObj.gameObject.SetActive (false);
		WeaponNames.gameObject.SetActive (true);
		
		ToWhichStateMoved="none";
		GuiTextureSizer(EnergyBg,215,55);
		GuiTextureSizer(Cashbg,215,55);
		GuiTextureSizer(Badgebg,215,55);	

		GuiTextureSizer(HelpTex,64,64);
		
		// Slides the header, footer, bar and gun group into place before the remaining widgets are
		// set up.
		StartingTween ();
		
		GuiTextureSizer(UpgradeHelpTex,927,270);
		UpgradeHelpText.text="Hey,Good going! But your weapon need\na little more kick.Let's upgrade it. ";
		// Integer division on the screen width. A 1280-pixel-wide screen gives font size 32.
		UpgradeHelpText.fontSize = Screen.width/40;
		
		GuiTextureSizer(WeaponblackImage,644,91);
		
		// Next starts enabled. The upgrade checks below may disable it again.
		TempBool=true;
		CanClickNext=true;
		GuiTextureSizer(NextBtn,244,72);
		gunUpgradeObj.SetActive (false);
		ContinueObj.SetActive (false);
		// Needs SelectedGunNumeberIs to be between 1 and the length of GunForVisiblity. A missing
		// key reads as 0, which gives index -1 and throws.
		MakeTheGunsVisibiltyOff ();
		// Badge and cash totals are read straight from PlayerPrefs. Badges are refreshed again
		// every frame in Update; cash is only set here.
		TotalNoOfBadges.text = PlayerPrefs.GetInt("TotalBadges").ToString();
		TotalNoOfBadges.fontSize = Screen.width/60;
		Totalcash.text = PlayerPrefs.GetInt("TotalScore").ToString();
		Totalcash.fontSize = Screen.width/60;

		AdManager.instance.RunActions(AdManager.PageType.Upgrade,1,0);
		
		// A missing PlayerPrefs key reads as 0, so FreeMode can only become true when the mode 1
		// flag has been saved as exactly 2.
		if(LevelSelection.CurrentCount == 1 && PlayerPrefs.GetInt("CurrentlyPlayingMode1") == 2)
		{
			FreeMode = true;
		}
		else
		{
			FreeMode = false;
		}
		
		// Each check below forces the upgrade prompt at fixed progress points. The gun number must
		// match, the upgrade count for that gun must be 0, 1 or 2, and the finished-level count
		// must equal the selected level. For example, gun 2 with 3 jeep levels finished, 0
		// upgrades and level 3 selected opens the prompt and blocks Next.
		if(FreeMode == false)
		{
			Debug.Log(PlayerPrefs.GetInt("SelectedGunNumeberIs"));
			// The mode 1 and mode 2 checks for gun 1 do not test a CurrentlyPlaying flag. The gun
			// 2 to gun 8 checks also require their mode's CurrentlyPlaying flag to be 1.
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 4 && PlayerPrefs.GetInt("NoOfTimesGun1Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 1 && PlayerPrefs.GetInt("SelectedLevelNo") == 4)
			{
				Debug.Log("Calling the gun1upgrade first time");
				CallTheGunUpg();
				CanClickNext=false;
			}
			
			// Gun 1 is checked against mode 2 progress too, at 2 and 5 finished levels with
			// upgrade counts 1 and 2.
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 2 && PlayerPrefs.GetInt("NoOfTimesGun1Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 1 && PlayerPrefs.GetInt("SelectedLevelNo") == 2)
			{
				
				Debug.Log("CallTheUpgrade");
				CallTheGunUpg();
				CanClickNext=false;
				
			}
			
			if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 5 && PlayerPrefs.GetInt("NoOfTimesGun1Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 1 && PlayerPrefs.GetInt("SelectedLevelNo") == 5)
			{
				CallTheGunUpg();
				CanClickNext=false;
			}

	
				// Jeep mode and gun 2: the prompt appears at 3, 6 and 8 finished levels for
				// upgrade counts 0, 1 and 2 respectively.
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 3 && PlayerPrefs.GetInt("NoOfTimesGun2Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 2 && PlayerPrefs.GetInt("SelectedLevelNo") == 3  && PlayerPrefs.GetInt("CurrentlyPlayingJeepMode") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 6 && PlayerPrefs.GetInt("NoOfTimesGun2Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 2 && PlayerPrefs.GetInt("SelectedLevelNo") == 6 && PlayerPrefs.GetInt("CurrentlyPlayingJeepMode") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 8 && PlayerPrefs.GetInt("NoOfTimesGun2Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 2 && PlayerPrefs.GetInt("SelectedLevelNo") == 8  && PlayerPrefs.GetInt("CurrentlyPlayingJeepMode") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				// Water zone and gun 3 use the same 3, 6, 8 progress points.
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 3 && PlayerPrefs.GetInt("NoOfTimesGun3Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 3 && PlayerPrefs.GetInt("SelectedLevelNo") == 3  && PlayerPrefs.GetInt("CurrentlyPlayingWaterZone") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 6 && PlayerPrefs.GetInt("NoOfTimesGun3Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 3 && PlayerPrefs.GetInt("SelectedLevelNo") == 6 && PlayerPrefs.GetInt("CurrentlyPlayingWaterZone") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 8 && PlayerPrefs.GetInt("NoOfTimesGun3Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 3 && PlayerPrefs.GetInt("SelectedLevelNo") == 8 && PlayerPrefs.GetInt("CurrentlyPlayingWaterZone") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				// Frozen zone and gun 4 use 2, 4 and 6 finished levels.
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 2 && PlayerPrefs.GetInt("NoOfTimesGun4Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 4 && PlayerPrefs.GetInt("SelectedLevelNo") == 2 && PlayerPrefs.GetInt("CurrentlyPlayingFrozenZone") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 4 && PlayerPrefs.GetInt("NoOfTimesGun4Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 4 && PlayerPrefs.GetInt("SelectedLevelNo") == 4 && PlayerPrefs.GetInt("CurrentlyPlayingFrozenZone") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 6 && PlayerPrefs.GetInt("NoOfTimesGun4Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 4 && PlayerPrefs.GetInt("SelectedLevelNo") == 6 && PlayerPrefs.GetInt("CurrentlyPlayingFrozenZone") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				// Helicopter mode and gun 5 use 3, 6 and 8 finished levels.
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 3 && PlayerPrefs.GetInt("NoOfTimesGun5Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 5 && PlayerPrefs.GetInt("SelectedLevelNo") == 3 && PlayerPrefs.GetInt("CurrentlyPlayingHelicopterMode") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 6 && PlayerPrefs.GetInt("NoOfTimesGun5Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 5 && PlayerPrefs.GetInt("SelectedLevelNo") == 6 && PlayerPrefs.GetInt("CurrentlyPlayingHelicopterMode") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 8 && PlayerPrefs.GetInt("NoOfTimesGun5Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 5 && PlayerPrefs.GetInt("SelectedLevelNo") == 8 && PlayerPrefs.GetInt("CurrentlyPlayingHelicopterMode") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				
				
				// Kill or Get Killed and gun 6 use 2, 4 and 8 finished levels.
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 2 && PlayerPrefs.GetInt("NoOfTimesGun6Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 6 && PlayerPrefs.GetInt("SelectedLevelNo") == 2 && PlayerPrefs.GetInt("CurrentlyPlayingKillorGetKilled") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 4 && PlayerPrefs.GetInt("NoOfTimesGun6Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 6 && PlayerPrefs.GetInt("SelectedLevelNo") == 4 && PlayerPrefs.GetInt("CurrentlyPlayingKillorGetKilled") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 8 && PlayerPrefs.GetInt("NoOfTimesGun6Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 6 && PlayerPrefs.GetInt("SelectedLevelNo") == 8 && PlayerPrefs.GetInt("CurrentlyPlayingKillorGetKilled") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				// Life Saver and gun 7 use 2, 4 and 6 finished levels.
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 2 && PlayerPrefs.GetInt("NoOfTimesGun7Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 7 && PlayerPrefs.GetInt("SelectedLevelNo") == 2 && PlayerPrefs.GetInt("CurrentlyPlayingLifeSaver") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 4 && PlayerPrefs.GetInt("NoOfTimesGun7Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 7 && PlayerPrefs.GetInt("SelectedLevelNo") == 4 && PlayerPrefs.GetInt("CurrentlyPlayingLifeSaver") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 6 && PlayerPrefs.GetInt("NoOfTimesGun7Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 7 && PlayerPrefs.GetInt("SelectedLevelNo") == 6 && PlayerPrefs.GetInt("CurrentlyPlayingLifeSaver") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				// Angry Wolfs and gun 8 use 2, 4 and 6 finished levels.
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 2 && PlayerPrefs.GetInt("NoOfTimesGun8Upgrades") == 0 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 8 && PlayerPrefs.GetInt("SelectedLevelNo") == 2 && PlayerPrefs.GetInt("CurrentlyPlayingAngryWolfs") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 4 && PlayerPrefs.GetInt("NoOfTimesGun8Upgrades") == 1 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 8 && PlayerPrefs.GetInt("SelectedLevelNo") == 4 && PlayerPrefs.GetInt("CurrentlyPlayingAngryWolfs") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
				
				if(PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 6 && PlayerPrefs.GetInt("NoOfTimesGun8Upgrades") == 2 && PlayerPrefs.GetInt("SelectedGunNumeberIs") == 8 && PlayerPrefs.GetInt("SelectedLevelNo") == 6 && PlayerPrefs.GetInt("CurrentlyPlayingAngryWolfs") == 1)
				{
					CallTheGunUpg();
					CanClickNext=false;
				}
		}
		// Runs even in FreeMode, so energy below one always shows the energy panel on entry.
		OpenEnergyPop ();
		
	}

	/// <summary>
	/// With saved energy below one, opens the zero-energy panel and hides the weapon names, the
	/// upgrade prompt and the task panel so they do not overlap. NextBtnAction repeats the same
	/// steps.
	/// </summary>
	void OpenEnergyPop ()
	{
		if(PlayerPrefs.GetInt("Energy") <1)
		{
			Debug.Log("open energy");
			EnergyObj.gameObject.SetActive(true);
			WeaponNames.gameObject.SetActive(false);
			gunUpgradeObj.SetActive(false);
			TaskObj.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Each tween moves its object to a fixed world position over 0.5 seconds; the gun group takes
	/// 0.7 seconds. All four use cubic ease-in and run at the same time.
	/// </summary>
	void StartingTween ()
	{
		iTween.MoveTo(FooterObj.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
		iTween.MoveTo(GunsObj.gameObject,iTween.Hash("x",-2.5f,"y",-0.6f,"time",0.7f,"easeType",iTween.EaseType.easeInCubic));
		iTween.MoveTo(HeaderObj.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
		iTween.MoveTo(UpperBar.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"easeType",iTween.EaseType.easeInCubic));
	}

	/// <summary>
	/// Each pass disables one entry and re-enables the selected one. When the loop ends, only the
	/// gun at index SelectedGunNumeberIs minus one is active.
	/// </summary>
	void MakeTheGunsVisibiltyOff ()
	{
		for(int i = 0;i<GunForVisiblity.Length;i++)
		{
			GunForVisiblity[i].gameObject.SetActive(false);
			GunForVisiblity[PlayerPrefs.GetInt("SelectedGunNumeberIs")-1].gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Only shows the prompt. Callers clear CanClickNext themselves right after.
	/// </summary>
	void CallTheGunUpg ()
	{
		gunUpgradeObj.SetActive(true);
	}

	/// <summary>
	/// Writes a marker to PlayerPrefs under "FromGunSel" before loading the energy store, so that
	/// scene can tell where the player came from.
	/// </summary>
	void GetMoreEnergyAction ()
	{
		PlayerPrefs.SetString("FromGunSel","MovedToEnergyStoreFrmMode1LevelSel");
		Application.LoadLevel("EnergyStore");
	}

	/// <summary>
	/// Reached 0.5 seconds after a Back tap. It closes whichever energy panel is open. If neither
	/// is open, it resets the Mode1LevelSelection state string and returns to that scene.
	/// </summary>
	void BackBtnAction ()
	{
		WeaponNames.gameObject.SetActive (true);
		if(energyObj.activeInHierarchy ||EnergyObj.activeInHierarchy )
		{
			Debug.Log("Energy");
			energyObj.gameObject.SetActive(false);
			EnergyObj.gameObject.SetActive(false);
		}
		else
		{
			Mode1LevelSelection.ToWhichStatePlayerMovedFrmLvlSel = "None";
			Application.LoadLevel("Mode1LevelSelection");
		}
	}

	/// <summary>
	/// Steps the countdown by one second and formats it. Starting from 60, the first call gives
	/// Timer 59, min = floor(59/60) = 0 and sec = 59, so the text is "0:59". At 125 the text would
	/// be "2:05".
	/// </summary>
	void CountDown ()
	{
		Timer-- ;
		int min = Mathf.FloorToInt(Timer / 60F);
		int sec = Mathf.FloorToInt(Timer - min * 60);
		CountDownTimer = string.Format("{0:0}:{1:00}", min, sec);
		// Above nine energy the count is stopped: the repeating invoke is cancelled, the text
		// emptied and TimerOn cleared.
		if(PlayerPrefs.GetInt("Energy")>9)
		{
			CancelInvoke("CountDown");
			CountDownTimer = string.Empty;
			TimerOn = false;
		}
	}
	/// <summary>
	/// Loads the BlueFireworkEffect prefab from Resources and spawns one copy at each of the four
	/// anchors, with the anchor's rotation.
	/// </summary>
	void InstParticle ()
	{
		Instantiate(Resources.Load("BlueFireworkEffect"),InstPos1.transform.position,InstPos1.transform.rotation);
		Instantiate(Resources.Load("BlueFireworkEffect"),InstPos2.transform.position,InstPos2.transform.rotation);
		Instantiate(Resources.Load("BlueFireworkEffect"),InstPos3.transform.position,InstPos3.transform.rotation);
		Instantiate(Resources.Load("BlueFireworkEffect"),InstPos4.transform.position,InstPos4.transform.rotation);
	}

	/// <summary>
	/// Invoked 0.6 seconds after EnergyClose, re-allowing NextBtn taps.
	/// </summary>
	void waitcclick()
	{
		waitClick = false;
	}

	/// <summary>
	/// Two kinds of input are handled. GUITexture buttons are tested on mouse-down by screen
	/// rectangle; sprite buttons with 2D colliders are raycast on mouse-up and matched by
	/// GameObject name. Several of these checks can fire in the same frame because none of them
	/// return early.
	/// </summary>
	void Update () 
	{
		TotalNoOfBadges.text = PlayerPrefs.GetInt("TotalBadges").ToString();
		// The energy background opens the optional energy panel only when neither the upgrade
		// prompt nor the task panel is showing.
		if(EnergyBg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyBg.isActiveAndEnabled && !gunUpgradeObj.activeInHierarchy &&!TaskObj.activeInHierarchy)
		{
			WeaponNames.gameObject.SetActive (false);
			Debug.Log("Activate the Energyobj");
			energyObj.gameObject.SetActive(true);
		}

		// Energy is shown out of a maximum of 10, the same figure CountDown stops at once energy
		// passes nine.
		presentEnergy.text = PlayerPrefs.GetInt("Energy").ToString() + "/10";
		presentEnergy.fontSize = Screen.width/60;

		// Shows the countdown kept in EnergyCalculator, padded with five leading spaces for
		// alignment against the background.
		TimeForNextEnergy.text = "     " + EnergyCalculator.CountDownTimer;
		TimeForNextEnergy.fontSize = Screen.width/40;

		// Cash and badge taps record their origin in "FromGunSel" and load the matching store. The
		// upgrade prompt blocks both.
		if(Cashbg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !gunUpgradeObj.activeInHierarchy)
		{
			PlayerPrefs.SetString("FromGunSel","MovedToCashStoreFrmMode1LevelSel");
			Application.LoadLevel("CashStore");
		}

		if(Badgebg.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && !gunUpgradeObj.activeInHierarchy)
		{
			PlayerPrefs.SetString("FromGunSel","MovedToBadgeStoreFrmMode1LevelSel");
			Application.LoadLevel("StoreBadge");
		}

		// The 0.1-second delay lets the rest of this frame's input handling finish before the
		// energy store loads.
		if(EnergyPurchase.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  &&EnergyPurchase.isActiveAndEnabled)
		{
			Invoke("GetMoreEnergyAction",0.1f);
		}

		// The reward callback adds 4 badges to TotalBadges only when the ad reports success.
		// Update shows the new total on the next frame.
		if(EnergyVideo.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  &&EnergyVideo.isActiveAndEnabled)
		{
			AdManager.instance.ShowRewardVideoWithCallback((bool result) => {
				if (result)
				{
					PlayerPrefs.SetInt ("TotalBadges", PlayerPrefs.GetInt ("TotalBadges") + 4);
					iTween.FadeTo (gameObject, 0.4f, 1);
				}
			});
		}
		
		// Clears CanClickNext's block and reruns NextBtnAction after 0.5 seconds, so the player
		// can go ahead without upgrading.
		if(MissionHardContinue.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && MissionHardContinue.isActiveAndEnabled)
		{
			gunUpgradeObj.SetActive(false);
			ContinueObj.SetActive(false);
			CanClickNext=true;
			Debug.Log("Energy A");
			Invoke("NextBtnAction",0.5f);
		}
		
		// Keeps Next blocked and closes both prompts. A later Next tap then shows ContinueObj
		// again through NextBtnAction.
		if(MissionHardCancel.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && MissionHardCancel.isActiveAndEnabled)
		{
			CanClickNext=false;
			gunUpgradeObj.SetActive(false);
			ContinueObj.SetActive(false);
		}
		
		// Also sets waitClick, because closing happens on mouse-down while NextBtn reacts on
		// mouse-up. Releasing this same press over NextBtn would otherwise start a level.
		if(EnergyClose.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && EnergyClose.isActiveAndEnabled)
		{
			if(energyObj.activeInHierarchy || EnergyObj.activeInHierarchy)
			{
				Debug.Log("Energy");
				energyObj.gameObject.SetActive(false);
				EnergyObj.gameObject.SetActive(false);
				waitClick = true;
				Invoke("waitcclick",0.6f);
			}
		}

		// Escape acts like Back, but instead of invoking BackBtnAction it also advances the saved
		// mode progression before leaving.
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			// Ignored while only the zero-energy panel is open, the same rule as the raycast Back
			// button.
			if(!EnergyObj.activeInHierarchy || energyObj.activeInHierarchy)
			{
				WeaponNames.gameObject.SetActive (true);
				if(energyObj.activeInHierarchy ||EnergyObj.activeInHierarchy )
				{
					Debug.Log("Energy");
					energyObj.gameObject.SetActive(false);
					EnergyObj.gameObject.SetActive(false);
				}
				else
				{
					// This branch runs when LevelSelection flagged the visit or mode 1 has exactly
					// 5 finished levels. Each block below that finds a mode with its full finished
					// count sets the next mode's flag to 1, the finished one to 2 and the one
					// before to 3. The blocks run in chain order, so several finished modes can be
					// advanced in one press.
					if(LevelSelection.ToWhichStatePlayerMovedFromLevelSel == "CameToGunSelFromLevelsel" || PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 5)
					{
						LevelSelection.ToWhichStatePlayerMovedFromLevelSel = "None";
						// Mode 2 counts as finished at 7 levels; the other modes in the chain
						// finish at 10.
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 7)
						{
							Debug.Log("Mode2 Completed");
							PlayerPrefs.SetInt("CurrentlyPlayingJeepMode",1);
							PlayerPrefs.SetInt("CurrentlyPlayingMode2",2);
							PlayerPrefs.SetInt("CurrentlyPlayingMode1",3);
						}
						
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 10)
						{
							Debug.Log("AAAAAAAAAA");
							PlayerPrefs.SetInt("CurrentlyPlayingWaterZone",1);
							PlayerPrefs.SetInt("CurrentlyPlayingJeepMode",2);
							PlayerPrefs.SetInt("CurrentlyPlayingMode2",3);
						}
						
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 10)
						{
							Debug.Log("BBBBBBBBBB");
							PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone",1);
							PlayerPrefs.SetInt("CurrentlyPlayingWaterZone",2);
							PlayerPrefs.SetInt("CurrentlyPlayingJeepMode",3);
						}
						
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 10)
						{
							PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode",1);
							PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone",2);
							PlayerPrefs.SetInt("CurrentlyPlayingWaterZone",3);
						}
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 10)
						{
							PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",1);
							PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode",2);
							PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone",3);
						}
						
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 10)
						{
							PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver",1);
							PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",2);
							PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode",3);
						}
						
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 10)
						{
							PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs",1);
							PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver",2);
							PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",3);
						}
						
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 10)
						{
							PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2",1);
							PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs",2);
							PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver",3);
						}
						
						// Finishing FrozenMode2 hands the flag value 1 back to Kill or Get Killed.
						if(PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2") == 10)
						{
							PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled",1);
							PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2",2);
							PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs",3);
						}
						// The scene switch does not happen inside this call, so the check below
						// still runs in the same frame.
						Application.LoadLevel("LevelSelection");
					}
					// Returns to the mode 1 level list only while fewer than 5 mode 1 levels are
					// finished; at 5 the branch above handles the exit.
					if(Mode1LevelSelection.ToWhichStatePlayerMovedFrmLvlSel == "CameToGunSelFromLevelsel" && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") < 5)
					{
						Mode1LevelSelection.ToWhichStatePlayerMovedFrmLvlSel = "None";
						Application.LoadLevel("Mode1LevelSelection");
					}
				}
			}
		}
		
		// The static is assigned after LoadLevel. This still takes effect because the load
		// completes after the current frame, before the next scene's code reads it.
		if(GoUpgradeBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  &&GoUpgradeBtn.isActiveAndEnabled)
		{
			Application.LoadLevel("GunUpgrade");
			ToWhichScenePlayerMoved = "CameToGunUpgradeFromGunSel";
		}

		// Hiding TaskObj here also lets the EnergyBg tap work again, since that check requires the
		// task panel to be inactive.
		if(TaskDisplayClose.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  &&TaskDisplayClose.isActiveAndEnabled)
		{
			TaskObj.gameObject.SetActive(false);
			TaskDisplayFrame.transform.localScale = new Vector3(-0.31f,-0.31f,0);
			TaskDisplayClose.transform.localScale = new Vector3(-0.12f,-0.04f,0);
			HuntBtn.transform.localScale = new Vector3(-0.16f,-0.07f,0);
		}
		
		if(HuntBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)  && HuntBtn.isActiveAndEnabled)
		{
		}

		// Sprite buttons react on release and are skipped while the ad manager reports a pop-up
		// open. The ray from the camera is tested against 2D colliders only.
		if(Input.GetMouseButtonUp(0) && !AdManager.PopOpened)
		{
			Ray ray=Camera.main.ScreenPointToRay (Input.mousePosition);
			Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);
			RaycastHit2D hit=Physics2D.Raycast(ray.origin,ray.direction);
			// NextBtn is the only button that checks waitClick. The level start is delayed 0.5
			// seconds so the punch scale and click sound play first.
			if (hit && hit.collider.gameObject.name=="NextBtn" && hit.collider.gameObject.activeInHierarchy && !waitClick)
			{

				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				// Sound setting: a saved value of 0, which is also what a missing key reads as,
				// means the click sound plays.
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}

				Debug.Log("Energy AB");
				Invoke("NextBtnAction",0.5f);
			}
			
			// There are two CancelBtn checks and both run on one tap. This one hides the upgrade
			// prompt after 0.5 seconds; the later one blocks Next and hides both prompts at once.
			if (hit && hit.collider.gameObject.name=="CancelBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				
				Invoke("CancelBtnAction",0.5f);
			}
			
			// UpgradeBtn and NormalUpgradeBtn act the same way: they tag the static origin and
			// load GunUpgrade 0.5 seconds later.
			if (hit && hit.collider.gameObject.name=="UpgradeBtn" && hit.collider.gameObject.activeInHierarchy)
			{
					iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					if (PlayerPrefs.GetInt("SoundOn") == 0)
					{
						gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
					}
					Invoke("UpgradeBtnAction",0.5f);
					ToWhichScenePlayerMoved = "CameToGunUpgradeFromGunSel";
			}

			if (hit && hit.collider.gameObject.name=="NormalUpgradeBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				Invoke("UpgradeBtnAction",0.5f);
				ToWhichScenePlayerMoved = "CameToGunUpgradeFromGunSel";
			}

			// Calls the ad manager's purchase with item 1, without the punch or sound feedback the
			// other buttons give.
			if (hit && hit.collider.gameObject.name=="UnlockGunsBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				AdManager.instance.BuyItem (1,true,null);
			}
			
			// ShopBtn and ChangeGunBtn both go to GunChange through ChangeGunAction. That method
			// loads nothing while CanClickNext is false.
			if (hit && hit.collider.gameObject.name=="ShopBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				Invoke("ChangeGunAction",0.5f);
				ToWhichScenePlayerMoved = "CameToGunChangeFromGunSel";
			}

			if (hit && hit.collider.gameObject.name=="ChangeGunBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				Invoke("ChangeGunAction",0.5f);
				ToWhichScenePlayerMoved = "CameToGunChangeFromGunSel";
			}
			
			// Plays no sound, unlike most buttons, and opens the energy store 0.5 seconds later.
			if (hit && hit.collider.gameObject.name=="GetMoreEnergy" && hit.collider.gameObject.activeInHierarchy)
			{
				Debug.Log("Clicked The Region");
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				Invoke("GetMoreEnergyAction",0.5f);
			}

			// Settings loads at once without a delay, and is blocked while the upgrade prompt is
			// showing.
			if (hit && hit.collider.gameObject.name=="SettingsBtn" && hit.collider.gameObject.activeInHierarchy && !gunUpgradeObj.activeInHierarchy)
			{
				PlayerPrefs.SetString("FromGunSel","MovedToSettingsFrmMode1LevelSel");
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				Application.LoadLevel("SettingsScene");
			}
			
			// Back is ignored while only the zero-energy panel is open, matching the Escape rule.
			if(hit && hit.collider.gameObject.name == "BackBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				if(!EnergyObj.activeInHierarchy || energyObj.activeInHierarchy)
				{
					Debug.Log("Clicked The Region");
					iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
					Invoke("BackBtnAction",0.5f);
				}
			}
			
			// Runs on the same tap as the first CancelBtn check. It immediately keeps Next blocked
			// and closes both prompts.
			if (hit && hit.collider.gameObject.name=="CancelBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				Debug.Log("Clicked The Region");
				CanClickNext=false;
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				gunUpgradeObj.SetActive(false);
				ContinueObj.SetActive(false);
			}
			
			// Same effect as MissionHardContinue: it unblocks Next and runs NextBtnAction after
			// 0.5 seconds.
			if (hit && hit.collider.gameObject.name=="ContinueBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				gunUpgradeObj.SetActive(false);
				ContinueObj.SetActive(false);
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				CanClickNext=true;
				Debug.Log("Energy A");
				Invoke("NextBtnAction",0.5f);
			}
			
			// Leads to the energy store through PurchaseBtnAction, with a different "FromGunSel"
			// marker than GetMoreEnergyAction.
			if (hit && hit.collider.gameObject.name=="PurchaseBtn" && hit.collider.gameObject.activeInHierarchy)
			{
				Debug.Log("Clicked The Region");
				iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x",0.1,"y",0.1,"time",0.5));
				if (PlayerPrefs.GetInt("SoundOn") == 0)
				{
					gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
				}
				Invoke("PurchaseBtnAction",0.5f);
			}
		}
	}

	/// <summary>
	/// The marker stored in "FromGunSel" tells the energy store that the visit came from this
	/// screen.
	/// </summary>
	void PurchaseBtnAction ()
	{
		PlayerPrefs.SetString("FromGunSel","MovedToEnergyStoreFrmGunSel");
		Application.LoadLevel("EnergyStore");
	}

	/// <summary>
	/// Reached 0.5 seconds after a CancelBtn tap. By then the second CancelBtn check has already
	/// hidden the prompt.
	/// </summary>
	void CancelBtnAction ()
	{
		Debug.Log("The Cancel Btn is Clicked");
		gunUpgradeObj.SetActive(false);
	}

	void UpgradeBtnAction ()
	{
		Application.LoadLevel("GunUpgrade");
	}

	/// <summary>
	/// Blocked while an upgrade prompt is pending, even after the player cancels it.
	/// </summary>
	void ChangeGunAction ()
	{
		if(CanClickNext==true)
			Application.LoadLevel("GunChange");
	}

	/// <summary>
	/// Follows the same rules as NextBtnAction but without opening the energy panel when energy is
	/// zero. It also checks the jeep mode flag before the frozen zone flag. If the player is
	/// blocked, it shows ContinueObj instead.
	/// </summary>
	void HuntBtnAction ()
	{
		if (PlayerPrefs.GetInt("Energy") > 0)
		{
			if(CanClickNext==true && FreeMode == false)
			{
				// Each block re-checks energy before spending it. If several mode flags are 1 and
				// energy lasts, each match spends one and the last one decides LevelToLoad.
				if(PlayerPrefs.GetInt("CurrentlyPlayingMode1") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "Safari_gameplay";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingMode2") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "Mode2WildLife";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingAngryWolfs") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "AngryWolves";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingWaterZone") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "WaterZone";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingJeepMode") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "SafariMode";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingFrozenZone") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "FrozenMode";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingLifeSaver") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "LifeSaver";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingKillorGetKilled") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "KillorGetKilled";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingFrozenMode2") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "FrozenMode 2";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingHelicopterMode") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "HelicopterMode";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
			}
			
			
			// The blocked case swaps the upgrade prompt for the ContinueObj prompt, from which
			// Continue proceeds and Cancel stays blocked.
			if(CanClickNext == false)
			{
				Debug.Log ("CallTheToughPage");
				gunUpgradeObj.SetActive(false);
				ContinueObj.SetActive (true);
				TaskObj.gameObject.SetActive (false);
			}
		}

	}
	/// <summary>
	/// Subtracts one with no lower bound, so calling it at 0 stores -1.
	/// </summary>
	void MakeEnergyMinus ()
	{
		PlayerPrefs.SetInt("Energy" ,PlayerPrefs.GetInt("Energy") - 1);
	}

	/// <summary>
	/// Called with a delay after Next or either Continue button. Zero energy opens the energy panel
	/// and stops. With energy left, CanClickNext true and FreeMode false, it loads "Loading 1" with
	/// LevelToLoad set for the active mode and spends one energy. With Next blocked, it shows the
	/// Continue prompt.
	/// </summary>
	void NextBtnAction ()
	{
		if(PlayerPrefs.GetInt("Energy") <1)
		{
			Debug.Log("open energy");
			EnergyObj.gameObject.SetActive(true);
			WeaponNames.gameObject.SetActive(false);
			gunUpgradeObj.SetActive(false);
			TaskObj.gameObject.SetActive (false);
		}

		// The two energy checks cover separate cases, so exactly one of the two branches runs for
		// any saved value.
		if(PlayerPrefs.GetInt("Energy") > 0)
		{
			if(CanClickNext==true && FreeMode == false)
			{
				Debug.Log("pp : " + PlayerPrefs.GetInt("CurrentlyPlayingMode1"));
				// Every block keeps its own energy test. With energy 1 and two mode flags at 1,
				// the first match loads and drops energy to 0, and the second block is skipped.
				if(PlayerPrefs.GetInt("CurrentlyPlayingMode1") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "Safari_gameplay";
					// The load completes after this frame, so the energy deduction on the next
					// line is still saved.
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingMode2") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "Mode2WildLife";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingAngryWolfs") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "AngryWolves";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingWaterZone") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "WaterZone";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingFrozenZone") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "FrozenMode";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingLifeSaver") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "LifeSaver";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingKillorGetKilled") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "KillorGetKilled";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingFrozenMode2") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "FrozenMode 2";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingJeepMode") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "SafariMode";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
				
				if(PlayerPrefs.GetInt("CurrentlyPlayingHelicopterMode") == 1 && PlayerPrefs.GetInt("Energy") > 0)
				{
					LoadingNew1.LevelToLoad = "HelicopterMode";
					Application.LoadLevel("Loading 1");
					PlayerPrefs.SetInt("Energy",PlayerPrefs.GetInt("Energy") - 1);
				}
			}
			
			
			// Reached after the Cancel buttons leave CanClickNext false. No level loads and no
			// energy is spent.
			if(CanClickNext == false)
			{
				Debug.Log ("CallTheToughPage");
				gunUpgradeObj.SetActive(false);
				ContinueObj.SetActive (true);
				TaskObj.gameObject.SetActive (false);
			}
		}


	}

	/// <summary>
	/// Fills the task panel from the saved TextDisplayCount. Every case from 1 to 92 shows a cash
	/// reward of "200", and the badge reward is always "2". All font sizes are the screen width
	/// divided by 38, so 1280 gives 33.
	/// </summary>
	void DisplayText ()
	{
		Debug.Log("Count" + PlayerPrefs.GetInt("TextDisplayCount"));
		BadgesToEarnText.text = "2";
		BadgesToEarnText.fontSize = Screen.width/38;
		// A count outside 1 to 92 matches no case and leaves TaskText and CashToEarnText as they
		// were.
		switch (PlayerPrefs.GetInt("TextDisplayCount"))
		{
			case 1 :
				TaskText.text = "Kill 1 Gazzle.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;
			
			case 2:
				TaskText.text = "Kill 1 Hyena.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 3:
				TaskText.text = "Kill 1 Zebra.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 4:
				TaskText.text = "Kill 2 Hyneas.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 5:
				TaskText.text = "Kill 2 Gazzles.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 6:
				TaskText.text = "Kill 2 Rhinos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 7:
				TaskText.text = "Kill 2 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 8:
				TaskText.text = "Kill 2 Buffalos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 9:
				TaskText.text = "Kill 1 Gazzle with lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 10:
				TaskText.text = "Kill 2 Hyneas with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 11:
				TaskText.text = "Kill 2 Zebras with lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 12:
				TaskText.text = "Kill 2 Rhinos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 13:
				TaskText.text = "Kill 2 Crocodiles.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 14:
				TaskText.text = "Kill 2 Hippos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 15:
				TaskText.text = "Kill 2 Elephants.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 16:
				TaskText.text = "Kill 1 Crocodile with lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 17:
				TaskText.text = "Kill 2 Hippos with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 18:
				TaskText.text = "Kill 2 Elephants with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 19:
				TaskText.text = "Kill 2 Crocodiles.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 20:
				TaskText.text = "Kill 2 Elephants.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 21:
				TaskText.text = "Kill 2 Crocodiles.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 22:
				TaskText.text = "Kill 2 Hippos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 23:
				TaskText.text = "Kill 2 Lions.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 24:
				TaskText.text = "Kill 2 Tigers.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;
			
			case 25:
				TaskText.text = "Kill 2 Buffalos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 26:
				TaskText.text = "Kill 2 Buffalos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 27:
				TaskText.text = "Kill 3 Buffalo.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 28:
				TaskText.text = "Kill 3 Lions.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 29:
				TaskText.text = "Kill 3 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 30:
				TaskText.text = "Kill 3 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 31:
				TaskText.text = "Kill 3 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 32:
				TaskText.text = "Kill 3 Bears.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 33:
				TaskText.text = "Kill 2 Tigers.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 34:
				TaskText.text = "Kill 2 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 35:
				TaskText.text = "Kill 2 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 36:
				TaskText.text = "Kill 2 PolarBears with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 37:
				TaskText.text = "Kill 2 PolarBears with Head shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 38:
				TaskText.text = "Kill 2 Tigers with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 39:
				TaskText.text = "Kill 3 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 40:
				TaskText.text = "Kill 2 Lioness with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 41:
				TaskText.text = "Kill 2 PolarBears with Head Shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 42:
				TaskText.text = "Kill 2 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 43:
				TaskText.text = "Kill 2 Lions.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 44:
				TaskText.text = "Kill 2 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 45:
				TaskText.text = "Kill 2 Tigers.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 46:
				TaskText.text = "Kill 2 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 47:
				TaskText.text = "Kill 3 Lions.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 48:
				TaskText.text = "Kill 3 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 49:
				TaskText.text = "Kill 4 Tigers.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 50:
				TaskText.text = "Kill 4 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 51:
				TaskText.text = "Kill 2 Cheetahs with Head Shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 52:
				TaskText.text = "Kill 2 Lioness with Head Shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 53:
				TaskText.text = "Kill 2 Lions..";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 54:
				TaskText.text = "Kill 2 Cheetahs..";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 55:
				TaskText.text = "Kill 2 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 56:
				TaskText.text = "Kill 2 Tigers.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 57:
				TaskText.text = "Kill 3 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 58:
				TaskText.text = "Kill 2 Lions with Head shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 59:
				TaskText.text = "Kill 2 Cheetahs with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 60:
				TaskText.text = "Kill 2 Tigers with Head shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 61:
				TaskText.text = "Kill 2 Lioness with Lung Shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 62:
				TaskText.text = "Kill 3 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 63:
				TaskText.text = "Kill 2 Tigers.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 64:
				TaskText.text = "Kill 2 Buffalos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 65:
				TaskText.text = "Kill 2 Lions..";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 66:
				TaskText.text = "Kill 3 Cheetahs..";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 67:
				TaskText.text = "Kill 3 Buffalos.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 68:
				TaskText.text = "Kill 3 Lions.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 69:
				TaskText.text = "Kill 3 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 70:
				TaskText.text = "Kill 3 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 71:
				TaskText.text = "Kill 3 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 72:
				TaskText.text = "Kill 3 Bears.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 73:
				TaskText.text = "Kill 2 Wolfs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 74:
				TaskText.text = "Kill 3 wolfs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 75:
				TaskText.text = "Kill 2 wolfs with lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 76:
				TaskText.text = "Kill 2 wolfs with head shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 77:
				TaskText.text = "Kill 4 wolfs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 78:
				TaskText.text = "Kill 2 wolfs with head shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 79:
				TaskText.text = "Kill 3 wolfs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 80:
				TaskText.text = "Kill 2 wolfs with head shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 81:
				TaskText.text = "Kill 2 wolfs with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;
			
			case 82:
				TaskText.text = "Kill 2 wolfs with head shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 83:
				TaskText.text = "Kill 2 Polarbears with Head Shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 84:
				TaskText.text = "Kill 2 Polarbears with Lung Shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 85:
				TaskText.text = "Kill 2 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 86:
				TaskText.text = "Kill 2 Tigers.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 87:
				TaskText.text = "Kill 2 Lioness.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 88:
				TaskText.text = "Kill 2 Polarbears with Head Shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 89:
				TaskText.text = "Kill 2 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 90:
				TaskText.text = "Kill 2 Tigers with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 91:
				TaskText.text = "Kill 2 Lioness with Lung shot.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;

			case 92:
				TaskText.text = "Kill 2 Cheetahs.";
				TaskText.fontSize = Screen.width/38;
				CashToEarnText.text = "200";
				CashToEarnText.fontSize = Screen.width/38;
				break;
	}
	}
	/// <summary>
	/// Converts a size given in the 1280x800 layout into a pixel inset for the current screen. The
	/// origin stays at 0,0, so placement comes from the texture's transform.
	/// </summary>
	void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// Example: width 244 and height 72 on a 1920x1200 screen give 1920 × 244/1280 = 366 and
		// 1200 × 72/800 = 108 pixels. Passing buildTexPageWidth and buildTexPageHeight fills the
		// whole screen.
		guitextureName.pixelInset = new Rect (0f, 0f,	Screen.width * (textureWidth/buildTexPageWidth),	Screen.height * (textureHeight/buildTexPageHeight));
	}
}
