/*
 * Runs one level of play and its pause/exit overlay. Start resets the time scale and the level
 * flags, scales the overlay buttons to the screen, hides the overlay and triggers in-game ad
 * actions. Each Update checks Escape and left clicks on the overlay textures to pause, resume,
 * quit, retry, open the store or open settings. It also marks the task finished when the dead
 * count reaches the target. Once LevelCompleted becomes true, it advances saved progress for each
 * mode flagged in PlayerPrefs and loads the LevelComplete scene 2.5 seconds later.
 * TempBoolForInvokingNextLevel makes this happen only once per level.
 */
using UnityEngine;

public class GameManagerMode1 : MonoBehaviour
{

    public int NoOfAnimalsInTheScene;//total animals in scene
    public int NoOFAnimalsToHit;//no of animals to hit in this level
    public string WhichShotToHit;
    public int NoOFAnimalsDead;//no of animals died
    public Enemy EnemyInstInGM;
    public mysc.Status StatusInst;
    public bool MakeTheActionCamTrue;
    public bool TaskFinished;
    public bool TempboolForTaskFinished;
    public bool LevelCompleted;
    /// <summary>
    /// Starts true in Start and is cleared as soon as the completion block has scheduled the next
    /// scene, so later frames do not repeat the progress update.
    /// </summary>
    public bool TempBoolForInvokingNextLevel;
    public GUIText TaskDisplayer;
    public bool TheHealthOfFinalAnimalIsZero;
	/// <summary>
	/// Escape opens the overlay only while this holds "NotClickedThePauseBtn", the value Start
	/// assigns.
	/// </summary>
	public string PlayerState;

    /// <summary>
    /// Reference resolution that the button sizes passed to GuiTextureSizer were laid out for.
    /// </summary>
    private float buildTexPageWidth = 1280f;
    private float  buildTexPageHeight = 800f;

	public GameObject ExitObj;
	public GameObject PauseObj;

	public GUITexture PauseBtn;
	public GUITexture ExitBtn;
	public GUITexture ExitCancelBtn;
	public GUITexture ExitFrame;
	public GUITexture ExitMoreGames;
	public GUITexture ExitRetry;
	public GUITexture ExitSettings;

	void Start ()
	{
		NoOFAnimalsDead = 0;
		// The time scale carries over between scenes, so a level entered with it at 0 would start
		// frozen without this reset.
		if (Time.timeScale != 1f)
		{
			Time.timeScale = 1f;
		}
		Debug.Log (Time.timeScale);
		PlayerPrefs.SetInt ("CanlevelFail", 0);

		// Example: on a 1920x1080 screen ExitBtn becomes 1920*316/1280 = 474 by 1080*92/800 =
		// 124.2 pixels.
		GuiTextureSizer (ExitBtn, 316, 92);
		GuiTextureSizer (ExitCancelBtn, 80, 80);
		GuiTextureSizer (ExitFrame, 424, 571);
		GuiTextureSizer (ExitMoreGames, 316, 92);
		GuiTextureSizer (ExitRetry, 316, 92);
		GuiTextureSizer (ExitSettings, 316, 92);
		GuiTextureSizer (PauseBtn, 85, 85);


		PlayerState = "NotClickedThePauseBtn";

		// The overlay stays hidden until Escape or the pause button shows it.
		ExitObj.gameObject.SetActive(false);
		PauseObj.gameObject.SetActive (false);

			
		NoOFAnimalsDead = 0;
		MakeTheActionCamTrue = false;
		TaskFinished = false;
		TempboolForTaskFinished = true;
		LevelCompleted = false;
		TempBoolForInvokingNextLevel = true;
		TheHealthOfFinalAnimalIsZero = false;

		// Passes the number of mode 1 levels finished so far to the ad actions for the in-game
		// page.
		AdManager.instance.RunActions(AdManager.PageType.InGame,PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"),0);
	}


	void Update ()
	{
		// A time scale of 0 stops physics and scaled timers, but Update keeps running, so the
		// overlay's button checks below still work while paused.
		if(Input.GetKeyDown (KeyCode.Escape) && PlayerState == "NotClickedThePauseBtn")
		{
			Time.timeScale = 0f;
			ExitObj.gameObject.SetActive (true);
		}

		// Each button is checked only on the frame of a left press, by testing the mouse position
		// against the texture's screen rect. The isActiveAndEnabled test ignores a button whose
		// object is inactive or whose component is disabled.
		if (ExitBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ExitBtn.isActiveAndEnabled) 
		{
			Time.timeScale = 1f;
			// The time scale is restored before leaving so the menu scene does not load frozen.
			Application.LoadLevel ("MenuNew");
		}

		if(ExitCancelBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ExitCancelBtn.isActiveAndEnabled) 
		{
			Time.timeScale = 1f;
			ExitObj.gameObject.SetActive (false);
		}

		// The pause button has the same effect as Escape, except that it does not check
		// PlayerState.
		if(PauseBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && PauseBtn.isActiveAndEnabled) 
		{
			Time.timeScale = 0f;
			ExitObj.gameObject.SetActive (true);
		}

		if(ExitMoreGames.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ExitMoreGames.isActiveAndEnabled) 
		{
			Debug.Log ("MoreGames");
			Application.OpenURL("market://search?q=pub:Example Studio");
		}

		// A retry costs one Energy point and reloads the current scene by way of the "Loading 1"
		// scene, which is told the target through LoadingNew1.LevelToLoad. With Energy at 0 or
		// below, the player is sent to region select instead.
		if(ExitRetry.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ExitRetry.isActiveAndEnabled) 
		{
			Debug.Log ("retry");
			if(PlayerPrefs.GetInt ("Energy")>0)
			{
				Time.timeScale = 1f;
				PlayerPrefs.SetInt ("Energy", PlayerPrefs.GetInt ("Energy") - 1);
				LoadingNew1.LevelToLoad = Application.loadedLevelName;
				Application.LoadLevel("Loading 1");
			}
			else
			{
				Time.timeScale = 1f;
				Application.LoadLevel("SelectRegion");
			}
		}

		if(ExitSettings.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && ExitSettings.isActiveAndEnabled) 
		{
			Debug.Log ("settings");

			// Saved before the scene change so the settings scene can tell where it was opened
			// from.
			PlayerPrefs.SetString ("FromSelRegion", "MovedToSettingsFrmMode1LevelSel");
			Time.timeScale = 1f;
			Application.LoadLevel("SettingsScene");
		}

		// The match must be exact. For example, with a target of 3 the third death sets the flag,
		// and with both counts still 0 the flag is set on the first frame. The flag is never
		// cleared here.
		if(NoOFAnimalsDead == NoOFAnimalsToHit)
		{
			TaskFinished = true;
		}

		// This block is driven by LevelCompleted, which is set outside the code shown, and not by
		// TaskFinished.
		if(LevelCompleted == true && TempBoolForInvokingNextLevel == true)
		{
			// SelectedFreeMode 0 means progression play. Each CurrentlyPlaying* key is tested on
			// its own, so every mode flagged 1 updates its own counter and schedules
			// LoadLevelComplete.
			if(PlayerPrefs.GetInt ("SelectedFreeMode")== 0)
			{

				if(PlayerPrefs.GetInt ("CurrentlyPlayingMode1") == 1)
				{
					Debug.Log ("Mode 1 Is Not Completed");

						// Progress advances only when the selected level equals the count of
						// finished levels. For example, with 4 finished, selecting 4 raises the
						// count to 5 and sets CanAddTheScore to 0. Replaying level 2 leaves the
						// count alone and sets CanAddTheScore to 1.
						if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1"))
						{
							Debug.Log ("CanInvokeNextLevel");
							PlayerPrefs.SetInt ("NoOfLevelsFinishedInMode1", PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode1") + 1);
							PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
							PlayerPrefs.SetInt ("CanAddTheScore", 0);
						}
						else
						{
							PlayerPrefs.SetInt ("CanAddTheScore", 1);
						}

					// The 2.5 second delay runs on scaled time, so pausing during it postpones the
					// scene change.
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				// The same progress rule as mode 1, applied to this mode's own finished-level key.
				// The blocks that follow repeat it for their own keys.
				if(PlayerPrefs.GetInt ("CurrentlyPlayingMode2") == 1)
				{
					Debug.Log ("Mode 2 Is Not Completed");

					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode2"))
					{
						Debug.Log ("CanInvokeNextLeveld");
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInMode2", PlayerPrefs.GetInt ("NoOfLevelsFinishedInMode2") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}

					Invoke ("LoadLevelComplete", 2.5f);

					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingWaterZone") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");

					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInWaterZone"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInWaterZone", PlayerPrefs.GetInt ("NoOfLevelsFinishedInWaterZone") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}
					
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingJeepMode") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");
					
					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInJeepMode"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInJeepMode", PlayerPrefs.GetInt ("NoOfLevelsFinishedInJeepMode") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}
					
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingFrozenZone") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");
					
					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenZone"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInFrozenZone", PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenZone") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}
					
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingLifeSaver") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");
					
					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInLifeSaver"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInLifeSaver", PlayerPrefs.GetInt ("NoOfLevelsFinishedInLifeSaver") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}
					
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingKillorGetKilled") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");
					
					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInKillorGetKilled"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInKillorGetKilled", PlayerPrefs.GetInt ("NoOfLevelsFinishedInKillorGetKilled") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}
					
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingHelicopterMode") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");
					
					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInHelicopterMode"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInHelicopterMode", PlayerPrefs.GetInt ("NoOfLevelsFinishedInHelicopterMode") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}
					
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingAngryWolfs") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");

					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInAngryWolfs"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInAngryWolfs", PlayerPrefs.GetInt ("NoOfLevelsFinishedInAngryWolfs") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}

					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
				if(PlayerPrefs.GetInt ("CurrentlyPlayingFrozenMode2") == 1)
				{
					Debug.Log ("AngryWolves Is Not Completed");
					
					if(PlayerPrefs.GetInt ("SelectedLevelNo") == PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenMode2"))
					{
						PlayerPrefs.SetInt ("NoOfLevelsFinishedInFrozenMode2", PlayerPrefs.GetInt ("NoOfLevelsFinishedInFrozenMode2") + 1);
						PlayerPrefs.SetInt ("TextDisplayCount", PlayerPrefs.GetInt ("TextDisplayCount") + 1);
						PlayerPrefs.SetInt ("CanAddTheScore", 0);
					}
					else
					{
						PlayerPrefs.SetInt ("CanAddTheScore", 1);
					}
					
					Invoke ("LoadLevelComplete", 2.5f);
					
					TempBoolForInvokingNextLevel = false;
				}
			}

			// Free mode changes no progress keys and only schedules the result scene.
			if(PlayerPrefs.GetInt ("SelectedFreeMode") == 1)
			{
				Invoke ("LoadLevelComplete", 2.5f);
				TempBoolForInvokingNextLevel = false;
			}
		}
	}

	/// <summary>
	/// Called through Invoke by its name as a string, so renaming it silently breaks the
	/// level-complete transition.
	/// </summary>
	void LoadLevelComplete ()
	{
		Application.LoadLevel("LevelComplete");
	}

	/// <summary>
	/// Places the texture at its own origin and scales each axis on its own against 1280x800, so
	/// the aspect ratio follows the screen's aspect ratio, not the design's.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth) , Screen.height * (textureHeight / buildTexPageHeight) );
	}

}
