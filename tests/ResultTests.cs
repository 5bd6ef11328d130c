/*
 * Tests for the hunt's in-level manager, the level-complete popup, the results screen and the fail
 * screen. They check pause and retry, how progress and score are recorded, and energy and ad
 * rewards. OpenHunt and OpenResults build a screen and run one frame; RuleTests reuses both.
 * Several tests run stages one after another on shared saved values, so the expected counts carry
 * over from stage to stage.
 */
using UnityEngine;
using Xunit;

/// <summary>The in-level manager, the level-complete popup, results and fail screens.</summary>
public class ResultTests : GameTest
{
	/// <summary>
	/// Opens the level and runs one frame, so the manager's first frame has run before the caller
	/// acts on it.
	/// </summary>
	internal static GameManagerMode1 OpenHunt(string level)
	{
		Host.Open(level);
		GameManagerMode1 manager = Script<GameManagerMode1>();
		Host.Frame();
		return manager;
	}

	[Fact]
	public void InLevelManagerPausesRetriesAndRecordsProgressOnce()
	{
		Ads();
		Set("Energy", 1);
		GameManagerMode1 manager = OpenHunt("Safari_gameplay");
		// Escape pauses the game by setting timeScale to 0, and Cancel sets it back to 1.
		Host.Key(KeyCode.Escape);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(manager.ExitObj.activeSelf);
		Host.Tap(manager.ExitCancelBtn.gameObject);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(manager.ExitObj.activeSelf);
		Host.Tap(manager.ExitBtn.gameObject);
		Assert.Equal("MenuNew", Level);

		manager = OpenHunt("Safari_gameplay");
		// A retry costs one energy and goes through the "Loading 1" screen. With energy at 0 the
		// next retry sends the player to SelectRegion instead.
		Host.Tap(manager.ExitRetry.gameObject);
		Assert.Equal(0, Int("Energy"));
		Assert.Equal("Safari_gameplay", LoadingNew1.LevelToLoad);
		Assert.Equal("Loading 1", Level);
		manager = OpenHunt("Safari_gameplay");
		Host.Tap(manager.ExitRetry.gameObject);
		Assert.Equal("SelectRegion", Level);

		// Level 3 is played after 3 levels are finished and the score is not yet added, so
		// completing it must advance progress.
		Set("CurrentlyPlayingMode1", 1, "SelectedLevelNo", 3, "NoOfLevelsFinishedInMode1", 3, "TextDisplayCount", 4, "CanAddTheScore", 1);
		manager = OpenHunt("Safari_gameplay");
		manager.LevelCompleted = true;
		// Within 2.4 s of completion the counters change, from 3 to 4 finished and 4 to 5 texts,
		// and the score flag is cleared; the level is still unchanged.
		Host.Run(2.4f);
		Assert.Equal(4, Int("NoOfLevelsFinishedInMode1"));
		Assert.Equal(5, Int("TextDisplayCount"));
		Assert.Equal(0, Int("CanAddTheScore"));
		Assert.Equal(0, Int("NoOfLevelsFinishedInMode2"));
		Assert.Equal("Safari_gameplay", Level);
		Host.Run(0.2f);
		Assert.Equal("LevelComplete", Level);
		Host.Run(3f);
		// Three more seconds do not load LevelComplete again, so completion is acted on once.
		Assert.Equal(1, Loads("LevelComplete"));

		// Replaying level 1 with 4 levels finished leaves the finished count and the score flag
		// alone, yet LevelComplete still loads.
		Set("SelectedLevelNo", 1);
		manager = OpenHunt("Safari_gameplay");
		manager.LevelCompleted = true;
		Host.Run(2.6f);
		Assert.Equal(4, Int("NoOfLevelsFinishedInMode1"));
		Assert.Equal(1, Int("CanAddTheScore"));
		Assert.Equal(2, Loads("LevelComplete"));
	}

	[Fact]
	public void LevelCompletePopupShowsItsTextsAndContinues()
	{
		// With the intro not done, the popup text shows between 1.0 and 1.2 s and reads "Excellent
		// Job!".
		Set("IntroLevelIsDone", 0);
		LevelCompleteBefore popup = Script<LevelCompleteBefore>();
		Host.Run(1f);
		Assert.False(popup.PopUpText1.enabled);
		Host.Run(0.2f);
		Assert.True(popup.PopUpText1.enabled);
		Assert.Equal("Excellent Job!", popup.PopUpText1.text);

		Host.Open("LevelCompleteBefore");
		Set("IntroLevelIsDone", 1, "FirstTimeCameToLevelSelection", 0);
		popup = Script<LevelCompleteBefore>();
		Host.Run(1.3f);
		// After the intro the text is one of three, and the popup marks level selection as
		// visited.
		Assert.Contains(popup.PopUpText1.text, new[] { "Great Job!", "Bravo!", "Great Kill!" });
		Assert.Equal(1, Int("FirstTimeCameToLevelSelection"));
		Host.Tap(popup.ContinueBtn.gameObject);
		Assert.Equal("LevelComplete", Level);
	}

	/// <summary>
	/// Adds a NextBtn collider at (4, -4) for the results screen and runs one frame.
	/// </summary>
	internal static LevelComplete OpenResults()
	{
		Host.Open("LevelComplete");
		Cam();
		Button("NextBtn", 4, -4);
		LevelComplete results = Script<LevelComplete>();
		Host.Frame();
		return results;
	}

	[Fact]
	public void ResultsPayTheLevelAndMoveOn()
	{
		Ads();
		Set("TotalScore", 100, "TotalBadges", 1, "SelectedFreeMode", 0, "CanAddTheScore", 0, "NoOfLevelsFinishedInMode1", 3);
		// The level's payout is read from HuntFactors.ScoreToAdd: 100 + 119 = 219 in total.
		HuntFactors.ScoreToAdd = 119;
		LevelComplete results = OpenResults();
		Assert.Equal(219, Int("TotalScore"));
		Assert.Equal(119, Int("ScoreForTheLevel"));
		Assert.Equal("119", results.CashText.text);
		Assert.Equal(3, Int("TotalBadges"));
		// Two badges are paid: 1 + 2 = 3.
		Assert.Equal("2", results.BadgesText.text);
		Assert.True(Logged("Advertisement.Show"));
		// The three effects show one after another at 0.5 s steps and are all off by 1.5 s.
		Assert.True(results.Effect1.activeSelf);
		Host.Run(0.5f);
		Assert.True(results.Effect2.activeSelf && !results.Effect1.activeSelf);
		Host.Run(0.5f);
		Assert.True(results.Effect3.activeSelf && !results.Effect2.activeSelf);
		Host.Run(0.5f);
		Assert.False(results.Effect1.activeSelf || results.Effect2.activeSelf || results.Effect3.activeSelf);

		// A watched video adds 1000: 219 + 1000 = 1219.
		results.WatchVideo();
		Assert.Equal(1219, Int("TotalScore"));
		Assert.Equal("1219", results.TotalCoinsText.text);
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.Equal("Mode1LevelSelection", Level);

		Set("CanAddTheScore", 1);
		// With the score flag set, reopening pays 50 more (1269). The bonus-level setup below pays
		// 200 (1469), sets Jeep mode and the bonus level, and counts a second bonus play.
		OpenResults();
		Assert.Equal(1269, Int("TotalScore"));
		Set("SelectedFreeMode", 1, "NoOfLevelsFinishedInMode1", 20, "NoOfLevelsFinishedInMode2", 7, "NoOfTimesBonusLevelPlayed", 1);
		OpenResults();
		Assert.Equal(1469, Int("TotalScore"));
		Assert.Equal(1, Int("CurrentlyPlayingJeepMode"));
		Assert.Equal(1, Int("BonusLevel"));
		Assert.Equal(2, Int("NoOfTimesBonusLevelPlayed"));
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.Equal("Loading 1", Level);
		Assert.Equal("BonusLevel", LoadingNew1.LevelToLoad);

		// With free mode off and no Mode2 progress, Next goes back to Mode1LevelSelection.
		Set("SelectedFreeMode", 0, "NoOfLevelsFinishedInMode2", 0);
		OpenResults();
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.Equal("Mode1LevelSelection", Level);
	}

	[Fact]
	public void FailScreenShowsTheTotalsAndOffersAVideo()
	{
		Ads();
		Set("TotalScore", 300, "TotalBadges", 6, "NoOfLevelsFinishedInMode2", 7);
		Host.Open("LevelFail");
		Cam();
		Button("NextBtn", 4, -4);
		LevelFail fail = Script<LevelFail>();
		Host.Frame();
		Assert.Equal("300", fail.TotalScore.text);
		Assert.Equal("6", fail.TotalBadges.text);
		// Opening the fail screen with 7 Mode2 levels finished sets Jeep mode to 1 and Mode1 to 3.
		Assert.Equal(1, Int("CurrentlyPlayingJeepMode"));
		Assert.Equal(3, Int("CurrentlyPlayingMode1"));
		// A skipped ad adds nothing; a finished one adds 1000 and updates the shown total.
		Host.AdResult = UnityEngine.Advertisements.ShowResult.Skipped;
		fail.WatchVideo();
		Assert.Equal(300, Int("TotalScore"));
		Host.AdResult = UnityEngine.Advertisements.ShowResult.Finished;
		fail.WatchVideo();
		Assert.Equal(1300, Int("TotalScore"));
		Assert.Equal("1300", fail.TotalScore.text);
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.Equal("Mode1LevelSelection", Level);
	}
}
