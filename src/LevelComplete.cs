/*
 * Runs the level-complete screen. Start applies the level's rewards to PlayerPrefs, decides which
 * game mode to unlock and whether a bonus level comes next, then starts a three-step reward
 * animation chained with Invoke. Update turns the Escape key or a tap on the 2D object named
 * NextBtn into a delayed call to NextBtnAction. NextBtnAction reads the same PlayerPrefs keys to
 * pick the next scene. All progress lives in integer PlayerPrefs keys, so the values Start writes
 * decide where NextBtnAction goes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class LevelComplete : MonoBehaviour
{
    public int ScoreAfterCompletingMission;

    public Text TotalScore;
    public Text PopupText;
    public Text CashText;
    public Text BadgesText;
    public Text TotalCoinsText;

    public GameObject Effect1;
    public GameObject Effect2;
    public GameObject Effect3;

    public AudioClip Effect1Sound;
    public AudioClip Effect2Sound;

    public AudioSource maincamaudiosource;
    public AudioClip ButtonActionSound;

    public int randomnumber;

    /// <summary>
    /// Set to the running instance in Start; it is public and static, so other classes can reach
    /// the most recent instance.
    /// </summary>
    public static LevelComplete mee;

    private float buildTexPageWidth = 1280;
    private float buildTexPageHeight = 800;

    // Use this for initialization
    void Start()
    {
        mee = this;
        PlayerPrefs.SetInt("CanShowTheHuntFactor", 1);
        PlayerPrefs.SetInt("ForTheFinalLungShot", 0);

        Debug.Log(PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone"));


        // Picks 0 to 3, as the int overload excludes the upper bound, and stores it under
        // ImageNumber.
        randomnumber = Random.Range(0, 4);
        PlayerPrefs.SetInt("ImageNumber", randomnumber);
        Debug.Log("Numaber" + PlayerPrefs.GetInt("ImageNumber"));


        Debug.Log(PlayerPrefs.GetInt("CanAddTheScore"));



        // Cleared first so only the bonus checks at the end of this Start can set it for
        // NextBtnAction.
        PlayerPrefs.SetInt("BonusLevel", 0);





        // Cash and badge labels start hidden and are revealed by the effect chain below.
        CashText.enabled = false;
        BadgesText.enabled = false;
        Effect1.gameObject.SetActive(true);
        Effect2.gameObject.SetActive(false);
        Effect3.gameObject.SetActive(false);

        // Sounds play only when SoundOn reads 0, which is also the value returned when the key was
        // never set.
        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            maincamaudiosource.PlayOneShot(Effect1Sound);
        }


        // Effect chain: Effect1 now, Effect2 and the cash label after 0.5 s, Effect3 and the
        // badges label after 1 s, all effects hidden after 1.5 s.
        Invoke("MakeEffect2Active", 0.5f);

        PlayerPrefs.SetInt("CanlevelFail", 0);

        // TempPlayerPrefs is set to 1 when a mode's finished count is at one of these exact values
        // (1 or 5 in Mode2, 3 or 8 in the other three modes); it is never reset here.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 1)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 5)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }


        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 3)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 8)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }


        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 3)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 8)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }


        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 3)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 8)
        {
            PlayerPrefs.SetInt("TempPlayerPrefs", 1);
        }

        // At most one of these three reward branches runs. In normal mode the level's
        // HuntFactors.ScoreToAdd is stored and added, or a flat 50 when CanAddTheScore is 1; free
        // mode always adds 200. Any other flag value adds nothing and leaves CashText with its
        // scene text.
        if (PlayerPrefs.GetInt("SelectedFreeMode") == 0 && PlayerPrefs.GetInt("CanAddTheScore") == 0)
        {
            Debug.Log(PlayerPrefs.GetInt("TotalScore") + " AddTheScoreNormally " + PlayerPrefs.GetInt("ScoreForTheLevel") + " : " + HuntFactors.ScoreToAdd);
            // Stored before being added, so ScoreForTheLevel also holds the amount shown and
            // logged.
            PlayerPrefs.SetInt("ScoreForTheLevel", HuntFactors.ScoreToAdd);
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("ScoreForTheLevel"));
            CashText.text = "" + PlayerPrefs.GetInt("ScoreForTheLevel");
            CashText.fontSize = Screen.width / 40;
        }

        if (PlayerPrefs.GetInt("SelectedFreeMode") == 0 && PlayerPrefs.GetInt("CanAddTheScore") == 1)
        {
            Debug.Log("AddLowScore");
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 50);
            CashText.text = "" + 50;
            CashText.fontSize = Screen.width / 40;
        }

        if (PlayerPrefs.GetInt("SelectedFreeMode") == 1)
        {
            CashText.text = "" + 200;
            CashText.fontSize = Screen.width / 40;
            PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 200);
        }





        // Every completed level adds 2 badges, whatever the mode.
        PlayerPrefs.SetInt("TotalBadges", PlayerPrefs.GetInt("TotalBadges") + 2);
        BadgesText.text = "2";
        BadgesText.fontSize = Screen.width / 40;

        Debug.Log("LevelScore is" + PlayerPrefs.GetInt("ScoreForTheLevel"));
        Debug.Log("TotalScore is" + PlayerPrefs.GetInt("TotalScore"));

        TotalCoinsText.text = "" + PlayerPrefs.GetInt("TotalScore");

        // Passes the Mode1 finished count and the new total, read after the rewards above are
        // stored.
        AdManager.instance.RunActions(AdManager.PageType.LC,PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1"), PlayerPrefs.GetInt("TotalScore"));

        // Mode2 Complete() > Jeepmode
        //JeepMode Complete over() > WaterZone
        // WaterZone Complete() > FrozenZone
        //FrozenZone Complete() > HelicopterMode
        // Helicopter  Complete() > KillorGetKilled
        //Kill or Get Killed Complete() > LifeSaver
        // Life Saver Complete() > Angry Wolfs
        //Angry Wolfs Complete() > FrozenMode2
        //FrozenMode2 Complete() > KillorGetKilled

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 7)
        {
            // Reaching a mode's final count sets the next mode to 1, the finished one to 2 and the
            // one before to 3; Mode2 ends at 7 levels, every later mode at 10.
            Debug.Log("Mode2 Completed");
            PlayerPrefs.SetInt("CurrentlyPlayingJeepMode", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingMode2", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingMode1", 3);
        }

        // These checks run in sequence, so if two counts sit at 10 at once, the later block's
        // values win for any key both set.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 10)
        {
            Debug.Log("AAAAAAAAAA");
            PlayerPrefs.SetInt("CurrentlyPlayingWaterZone", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingJeepMode", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingMode2", 3);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 10)
        {
            Debug.Log("BBBBBBBBBB");
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingWaterZone", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingJeepMode", 3);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingWaterZone", 3);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenZone", 3);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingHelicopterMode", 3);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 3);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingLifeSaver", 3);
        }
        // The chain loops here: finishing FrozenMode2 sets KillorGetKilled back to 1.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2") == 10)
        {
            PlayerPrefs.SetInt("CurrentlyPlayingKillorGetKilled", 1);
            PlayerPrefs.SetInt("CurrentlyPlayingFrozenMode2", 2);
            PlayerPrefs.SetInt("CurrentlyPlayingAngryWolfs", 3);
        }



        /////////////////////////////////////////////////////////BONUS LEVEL ACCESS SECTION/////////////////////////////////////////////////////

        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") == 7 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 1)
        {
            // NoOfTimesBonusLevelPlayed orders the bonus grants. Each milestone grants only when
            // the counter equals its own step (1 for Mode2 up to 9 for FrozenMode2), and the
            // increment moves the counter to the next step.
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        // Blocks are not in step order. Because a block bumps the counter, a later block in this
        // same run can also match if its count is already at its threshold; an earlier-placed
        // block cannot.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInWaterZone") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 3)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInJeepMode") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 2)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenZone") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 4)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInLifeSaver") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 7)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInKillorGetKilled") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 6)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInHelicopterMode") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 5)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInAngryWolfs") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 8)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInFrozenMode2") == 10 && PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") == 9)
        {
            PlayerPrefs.SetInt("BonusLevel", 1);
            PlayerPrefs.SetInt("NoOfTimesBonusLevelPlayed", PlayerPrefs.GetInt("NoOfTimesBonusLevelPlayed") + 1);
        }
    }

    /// <summary>
    /// Rereads TotalScore into the label; it is public so other code can refresh it after the
    /// stored total changes.
    /// </summary>
    public void UpdateTxt()
    {
        TotalCoinsText.text = "" + PlayerPrefs.GetInt("TotalScore");
    }

    /// <summary>
    /// Second effect step; it plays Effect1Sound again, and Effect2Sound is left for the third
    /// step.
    /// </summary>
    void MakeEffect2Active()
    {
        Effect1.gameObject.SetActive(false);
        Effect2.gameObject.SetActive(true);
        Effect3.gameObject.SetActive(false);

        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            maincamaudiosource.PlayOneShot(Effect1Sound);
        }

        CashText.enabled = true;
        BadgesText.enabled = false;
        Invoke("MakeEffect3Active", 0.5f);
    }

    void MakeEffect3Active()
    {
        Effect1.gameObject.SetActive(false);
        Effect2.gameObject.SetActive(false);
        Effect3.gameObject.SetActive(true);

        if (PlayerPrefs.GetInt("SoundOn") == 0)
        {
            maincamaudiosource.PlayOneShot(Effect2Sound);
        }


        CashText.enabled = true;
        BadgesText.enabled = true;
        Invoke("MakeEffect4Active", 0.5f);
    }

    /// <summary>
    /// Last step: hides all three effects and schedules nothing, ending the chain; both labels stay
    /// visible.
    /// </summary>
    void MakeEffect4Active()
    {
        Effect1.gameObject.SetActive(false);
        Effect2.gameObject.SetActive(false);
        Effect3.gameObject.SetActive(false);
    }

    void MakeTextsTrue()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Each Escape press queues its own NextBtnAction call, half a second later.
            Invoke("NextBtnAction", 0.5f);
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);
            // Raycasts 2D colliders along the camera ray, so NextBtn needs a Collider2D and is
            // matched by its object name.
            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);

            if (hit)
            {
                if (hit.collider.gameObject.name == "NextBtn" && hit.collider.gameObject.activeInHierarchy)
                {
                    // The 0.5 s punch matches the delay before NextBtnAction, so the scene changes
                    // once the animation ends.
                    iTween.PunchScale(hit.collider.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 0.5));
                    if (PlayerPrefs.GetInt("SoundOn") == 0)
                    {
                        // Uses this object's own AudioSource, not maincamaudiosource, so one must
                        // be attached.
                        gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonActionSound);
                    }
                    Invoke("NextBtnAction", 0.5f);
                }
            }
        }
    }


    public void Share()
    {
        AdManager.instance.FacebookShare(0);
    }
    public void NextBtnAction()
    {
        Debug.Log(PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") + " :: " + PlayerPrefs.GetInt("BonusLevel"));
        // Fewer than 30 finished Mode1 levels returns to Mode1 level selection.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") <= 29)
        {
            Debug.Log("IntroLevel Is not Done");
            Application.LoadLevel("Mode1LevelSelection");
        }

        // Exactly 30 Mode1 levels with no Mode2 level yet loads the snow bonus level, setting
        // LoadingNew1.LevelToLoad before switching to the Loading 1 scene.
        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode1") == 30 && PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") < 1)
        {
            LoadingNew1.LevelToLoad = "BonusLevelSnowMode";
            Application.LoadLevel("Loading 1");
        }


        if (PlayerPrefs.GetInt("NoOfLevelsFinishedInMode2") >= 1)
        {
            if (PlayerPrefs.GetInt("BonusLevel") != 1)
            {
                if (PlayerPrefs.GetInt("SelectedFreeMode") == 0)
                {
                    Application.LoadLevel("LevelSelection");
                }

                if (PlayerPrefs.GetInt("SelectedFreeMode") == 1)
                {
                    Debug.Log("IntroLevel Is not Done");
                    Application.LoadLevel("SelectRegion");
                    // Free mode is switched off after leaving for region selection, so the next
                    // Start takes one of the normal-mode reward branches.
                    PlayerPrefs.SetInt("SelectedFreeMode", 0);
                }
            }

            // BonusLevel was set in this scene's Start when a milestone matched its step.
            if (PlayerPrefs.GetInt("BonusLevel") == 1)
            {
                LoadingNew1.LevelToLoad = "BonusLevel";
                Application.LoadLevel("Loading 1");
            }
        }




        // Runs whichever branch was taken, restoring normal game speed.
        Time.timeScale = 1;
    }

    public void WatchVideo()
    {
        // Asks AdManager for a reward video worth 1000 of RewardType.Coins.
        AdManager.instance.ShowRewardVideo(1000, AdManager.RewardType.Coins);
    }

    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // Same scaling as in the intro: sizes given against a 1280 by 800 layout are stretched to
        // the current screen.
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
