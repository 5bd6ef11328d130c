/*
 * Tests for the start-up path: seeding saved progress, the splash delay, the main menu's buttons
 * and service calls, and the two loading screens. Seeding runs against a temporary preferences
 * file that Host.Reset reloads, to show that a second launch keeps progress. Menu steps check
 * where each button leads, depending on saved flags. The loading tests fix the percentage at set
 * times and the level that is loaded once it reaches 100%.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Seeding, splash, menu and loading screens.</summary>
public class StartTests : GameTest
{
	[Fact]
	public void SavedProgressIsSeededOnFirstLaunchAndKeptAfter()
	{
		// A unique temporary file lets the test quit and reload saved values without touching
		// other tests.
		string file = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".json");
		Host.Reset(file);
		new GameObject("Prefs").AddComponent<PlayerprefsScript>();
		Host.Frame();
		// First launch seeds defaults such as 10 energy, Mode1 at 1, 120 score per level and the
		// "None" origin flags.
		Assert.Equal(10, Int("Energy"));
		Assert.Equal(1, Int("CurrentlyPlayingMode1"));
		Assert.Equal(120, Int("ScoreForTheLevel"));
		Assert.Equal(1, Int("TextDisplayCount"));
		Assert.Equal("None", PlayerPrefs.GetString("FromGunSel"));

		Set("TotalScore", 500, "Energy", 3, "SoundOn", 1, "MusicOn", 1, "CallInstructionImg", 1);
		// After quitting and reloading the same file, the seeding script keeps the saved score,
		// energy and sound settings but resets CallInstructionImg to 0.
		Host.Quit();
		Host.Reset(file);
		Assert.Equal(3, Int("Energy"));
		new GameObject("Prefs").AddComponent<PlayerprefsScript>();
		Host.Frame();
		File.Delete(file);
		Assert.Equal(500, Int("TotalScore"));
		Assert.Equal(3, Int("Energy"));
		Assert.Equal(1, Int("SoundOn"));
		Assert.Equal(1, Int("MusicOn"));
		Assert.Equal(0, Int("CallInstructionImg"));
	}

	[Fact]
	public void SplashLoadsTheMenuTwoSecondsLater()
	{
		// Whatever LevelToLoad says, the splash opens MenuNew between 1.9 and 2.1 s.
		LoadingNew.LevelToLoad = "Mode1";
		new GameObject("Loading").AddComponent<LoadingNew>();
		Host.Run(1.9f);
		Assert.Equal("", Level);
		Host.Run(0.2f);
		Assert.Equal("MenuNew", Level);
	}

	static Menu OpenMenu()
	{
		Host.Open("MenuNew");
		Cam();
		Button("ContinueBtn", -4, 0);
		Button("DailyChallengePlay", 4, 0);
		Button("DailyChallenge", 0, 3);
		Menu menu = Script<Menu>();
		Host.Frame();
		return menu;
	}

	[Fact]
	public void MainMenuButtonsReachTheirScreensAndServices()
	{
		Ads();
		Set("CurrentlyPlayingMode1", 0);
		OpenMenu();
		// Opening the menu raises a Mode1 value of 0 to 1.
		Assert.Equal(1, Int("CurrentlyPlayingMode1"));

		// Continue loads between 0.4 and 0.6 s, and with the intro not done it targets IntroLevel.
		Host.Tap(GameObject.Find("ContinueBtn"));
		Host.Run(0.4f);
		Assert.Equal("MenuNew", Level);
		Host.Run(0.2f);
		Assert.Equal("Loading 1", Level);
		Assert.Equal("IntroLevel", LoadingNew1.LevelToLoad);

		Set("SelectedFreeMode", 1);
		// Play clears free mode and heads for Mode1 level selection.
		OpenMenu().Play();
		Host.Run(0.6f);
		Assert.Equal(0, Int("SelectedFreeMode"));
		Assert.Equal("Mode1LevelSelection", LoadingNew1.LevelToLoad);

		OpenMenu();
		// The daily challenge plays only when CanPlayDailyChallenge is 1. It then uses up that
		// flag and opens Mode1 in free mode.
		Host.Tap(GameObject.Find("DailyChallengePlay"));
		Host.Run(0.6f);
		Assert.Equal("MenuNew", Level);

		Set("CanPlayDailyChallenge", 1);
		OpenMenu();
		Host.Tap(GameObject.Find("DailyChallengePlay"));
		Host.Run(0.6f);
		Assert.Equal("Mode1", Level);
		Assert.Equal(1, Int("SelectedFreeMode"));
		Assert.Equal(0, Int("CanPlayDailyChallenge"));

		Set("CanPlayDailyChallenge", 1, "SelectedFreeMode", 0, "FirstTimeCameToLevelSelection", 0);
		OpenMenu();
		// The other daily challenge button also needs level selection to have been visited.
		Host.Tap(GameObject.Find("DailyChallenge"));
		Host.Run(0.6f);
		Assert.Equal("MenuNew", Level);
		Set("FirstTimeCameToLevelSelection", 1);
		OpenMenu();
		Host.Tap(GameObject.Find("DailyChallenge"));
		Host.Run(0.6f);
		Assert.Equal("Mode1", Level);
		Assert.Equal(1, Int("SelectedFreeMode"));
		Assert.Equal(0, Int("CanPlayDailyChallenge"));

		Menu menu = OpenMenu();
		// These three calls only log the store search, the leaderboard and the achievements
		// screen.
		menu.showmg();
		menu.showLead();
		menu.showAch();
		Assert.True(Logged("market://search?q=pub:Example Studio"));
		Assert.True(Logged("Social.ShowLeaderboardUI"));
		Assert.True(Logged("Social.ShowAchievementsUI"));
		menu.Settings();
		Host.Frame();
		Assert.Equal("SettingsScene", Level);
	}

	[Fact]
	public void LoadingScreensClimbToAHundredAndLoadTheLevel()
	{
		// The loading screen sets a paused timeScale back to 1 and picks its hint from HintTxtt.
		Time.timeScale = 0f;
		LoadingNew1 loading = Script<LoadingNew1>();
		loading.HintTxtt = new[] { "Aim for the lungs.", "Wind moves bullets." };
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains(loading.Hint_txt.text, loading.HintTxtt);
		int first = int.Parse(loading.PercentageNumber.text.TrimEnd('%'));
		// The percentage climbs from 1–19 after one frame to 21–59 after 1.1 s, reaches 100% by
		// 5.1 s and leaves for MenuNew within another second.
		Assert.InRange(first, 1, 19);
		Host.Run(1.1f);
		Assert.InRange(int.Parse(loading.PercentageNumber.text.TrimEnd('%')), 21, 59);
		Host.Run(4f);
		Assert.Equal("100%", loading.PercentageNumber.text);
		Host.Run(1f);
		Assert.Equal("MenuNew", Level);

		// Loading shows 100% by 5.5 s but loads its LevelToLoad only within the next 0.7 s.
		Loading.LevelToLoad = "Mode1";
		Text shown = Script<Loading>().PercentageNumber;
		Host.Run(5.5f);
		Assert.Equal("100%", shown.text);
		Assert.Equal("MenuNew", Level);
		Host.Run(0.7f);
		Assert.Equal("Mode1", Level);
	}
}
