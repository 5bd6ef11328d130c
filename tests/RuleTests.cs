/*
 * Cross-screen rules: mode progression derived from finished counts, energy-store return routes,
 * conditions for the upgrade prompt, level routing by mode, purchase grants, free-mode completion
 * and the energy refill timer. Each test sets saved values, opens screens through the helpers of
 * ResultTests and ScreenTests, and checks the values or the level that results. Energy store
 * routes and mode steps are listed as data tables that a single loop checks.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: mode progression, store returns, upgrade milestones, purchases.</summary>
public class RuleTests : GameTest
{
	/// <summary>The results screen, the fail screen and gun selection's Escape move completed modes on alike.</summary>
	[Fact]
	public void CompletedModesMoveOnAlikeOnResultsFailAndGunSelection()
	{
		Ads();
		// These three ways of reaching the rules share one assertion block, so the results screen,
		// the fail screen and gun selection's Escape must derive the same values.
		Action[] screens =
		{
			() => ResultTests.OpenResults(),
			() => { Host.Open("LevelFail"); Script<LevelFail>(); Host.Frame(); },
			() =>
			{
				LevelSelection.ToWhichStatePlayerMovedFromLevelSel = "CameToGunSelFromLevelsel";
				ScreenTests.OpenGuns();
				Host.Key(KeyCode.Escape);
			},
		};
		foreach (Action open in screens)
		{
			// Clearing all saved values before each screen means that no screen's writes can feed
			// the next.
			PlayerPrefs.DeleteAll();
			// These finished counts give the CurrentlyPlaying values asserted below, and the
			// Frozen Mode2 count itself is kept at 10.
			Set("Energy", 5, "SelectedGunNumeberIs", 1, "NoOfLevelsFinishedInJeepMode", 10, "NoOfLevelsFinishedInWaterZone", 10, "NoOfLevelsFinishedInFrozenMode2", 10);
			open();
			Assert.Equal(3, Int("CurrentlyPlayingMode2"));
			Assert.Equal(3, Int("CurrentlyPlayingJeepMode"));
			Assert.Equal(2, Int("CurrentlyPlayingWaterZone"));
			Assert.Equal(1, Int("CurrentlyPlayingFrozenZone"));
			Assert.Equal(0, Int("CurrentlyPlayingHelicopterMode"));
			Assert.Equal(1, Int("CurrentlyPlayingKillorGetKilled"));
			Assert.Equal(2, Int("CurrentlyPlayingFrozenMode2"));
			Assert.Equal(3, Int("CurrentlyPlayingAngryWolfs"));
			Assert.Equal(10, Int("NoOfLevelsFinishedInFrozenMode2"));
		}
		// The last screen run, Escape from gun selection, ends on LevelSelection.
		Assert.Equal("LevelSelection", Level);
	}

	[Fact]
	public void AHeadShotScoresTwiceABodyShot()
	{
		GunHanddle hands = HuntTests.Player();
		GameObject head = new GameObject("Head");
		head.tag = "Head";
		head.AddComponent<BoxCollider>();
		// With worldPositionStays false, the head's position of (0, 0, -10) is relative to the
		// lion rather than the world.
		head.transform.SetParent(HuntTests.Animal("Lion", new Vector3(0, 0, 40)).transform, false);
		head.transform.localPosition = new Vector3(0, 0, -10);
		Host.Frame();
		hands.Shoot();
		// The expected score is written as a head part of 200 plus 29.
		Assert.Equal(200 + 29, HuntFactors.ScoreToAdd);
	}

	[Fact]
	public void EnergyStoreEscapeReturnsToTheScreenItsFromFlagNames()
	{
		// Each row holds the flag name, the value that selects it, and the scene Escape must load.
		// After returning, the flag is reset to "None".
		string[][] routes =
		{
			new[] { "FromMode1LevelSel", "MovedToEnergyStoreFrmMode1LevelSel", "Mode1LevelSelection" },
			new[] { "FromGunSel", "MovedToEnergyStoreFrmMode1LevelSel", "GunSelection" },
			new[] { "FromGunChng", "MovedToEnergyStoreFrmMode1LevelSel", "GunChange" },
			new[] { "FromGunUpg", "MovedToEnergyStoreFrmMode1LevelSel", "GunUpgrade" },
			new[] { "FromLevelSel", "MovedToEnergyStoreFrmMode1LevelSel", "LevelSelection" },
			new[] { "FromSelRegion", "MovedToEnergyStoreFrmMode1LevelSel", "SelectRegion" },
			new[] { "FromCashStore", "MovedToEnergyStoreFromCash", "CashStore" },
			new[] { "FromBadgeStore", "MovedToEnergyStoreFromBadge", "StoreBadge" },
		};
		foreach (string[] route in routes)
		{
			Set(route[0], route[1]);
			ScreenTests.OpenStore();
			Host.Key(KeyCode.Escape);
			Assert.Equal(route[2], Level);
			Assert.Equal("None", PlayerPrefs.GetString(route[0]));
		}
		// The value names the cash store rather than the energy store, so the flag does not match
		// and Escape leaves the scene on EnergyStore.
		Set("FromGunUpg", "MovedToCashStoreFrmMode1LevelSel");
		ScreenTests.OpenStore();
		Host.Key(KeyCode.Escape);
		Assert.Equal("EnergyStore", Level);
	}

	[Fact]
	public void UpgradePromptNeedsEveryPartOfItsMilestone()
	{
		Ads();
		Set("Energy", 5, "NoOfLevelsFinishedInJeepMode", 3, "NoOfTimesGun2Upgrades", 0, "SelectedGunNumeberIs", 2, "SelectedLevelNo", 3);
		// The prompt stays hidden until CurrentlyPlayingJeepMode is 1, on top of the other
		// settings already made.
		Assert.False(ScreenTests.OpenGuns().gunUpgradeObj.activeSelf);
		Set("CurrentlyPlayingJeepMode", 1);
		Assert.True(ScreenTests.OpenGuns().gunUpgradeObj.activeSelf);

		Set("CurrentlyPlayingMode1", 2);
		// A CurrentCount of 1 is read as free mode, which hides the prompt. It is set back to 0
		// below because the static value would otherwise carry into later steps.
		LevelSelection.CurrentCount = 1;
		GunSelection free = ScreenTests.OpenGuns();
		Assert.True(free.FreeMode);
		Assert.False(free.gunUpgradeObj.activeSelf);

		LevelSelection.CurrentCount = 0;
		Set("Energy", 0);
		// With no energy the upgrade prompt stays hidden and the energy panel shows in its place.
		GunSelection empty = ScreenTests.OpenGuns();
		Assert.False(empty.gunUpgradeObj.activeSelf);
		Assert.True(empty.EnergyObj.activeSelf);
	}

	[Fact]
	public void NextLoadsTheLevelOfThePlayingMode()
	{
		Ads();
		// With Mode1 at 3 and Mode2 at 1, Next loads Mode2WildLife for one energy (5 to 4) and
		// leaves Mode1 as it is.
		Set("Energy", 5, "SelectedGunNumeberIs", 1, "CurrentlyPlayingMode1", 3, "CurrentlyPlayingMode2", 1);
		ScreenTests.OpenGuns();
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.Equal("Mode2WildLife", LoadingNew1.LevelToLoad);
		Assert.Equal(4, Int("Energy"));
		Assert.Equal(3, Int("CurrentlyPlayingMode1"));
		// Moving Mode2 to 2 with Jeep mode at 1 routes Next to SafariMode.
		Set("CurrentlyPlayingMode2", 2, "CurrentlyPlayingJeepMode", 1);
		ScreenTests.OpenGuns();
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.Equal("SafariMode", LoadingNew1.LevelToLoad);
		Assert.Equal("Loading 1", Level);
	}

	[Fact]
	public void PurchasesGrantOnlyWhatTheStoreAnswersPaid()
	{
		AdManager ads = Ads();
		bool? answer = null;
		// By default the store answers unpaid, so the callback gets false and no gun is granted.
		ads.BuyItem(1, true, paid => answer = paid);
		Assert.False(answer);
		Assert.Equal(0, Int("Gun8Buyed"));

		Host.SetStorePaid(true);
		ads.BuyItem(1, true, paid => answer = paid);
		Assert.True(answer);
		// Item 1 grants all eight guns.
		for (int gun = 1; gun <= 8; gun++) Assert.Equal(1, Int("Gun" + gun + "Buyed"));
		Set("NoOfLevelsFinishedInMode1", 4);
		// Item 2 raises Mode1 progress to 15 (4 becomes 15) but leaves a higher count alone (17
		// stays 17).
		ads.BuyItem(2, true);
		Assert.Equal(15, Int("NoOfLevelsFinishedInMode1"));
		Set("NoOfLevelsFinishedInMode1", 17);
		ads.BuyItem(2, true);
		Assert.Equal(17, Int("NoOfLevelsFinishedInMode1"));
	}

	[Fact]
	public void FreeModeCompletionShowsTheResultsWithoutProgress()
	{
		Ads();
		// In free mode a finished level still shows the results, but neither the finished count
		// nor the score flag changes.
		Set("SelectedFreeMode", 1, "CurrentlyPlayingMode1", 1, "SelectedLevelNo", 2, "NoOfLevelsFinishedInMode1", 2, "CanAddTheScore", 1);
		GameManagerMode1 manager = ResultTests.OpenHunt("Safari_gameplay");
		manager.LevelCompleted = true;
		Host.Run(2.6f);
		Assert.Equal("LevelComplete", Level);
		Assert.Equal(2, Int("NoOfLevelsFinishedInMode1"));
		Assert.Equal(1, Int("CanAddTheScore"));
	}

	[Fact]
	public void EnergyRefillStartsAgainWhenEnergyFallsUnderTen()
	{
		Set("Energy", 10);
		new GameObject("Energy").AddComponent<EnergyCalculator>();
		Host.Run(2f);
		// At 10 energy no countdown runs, so the timer text stays null.
		Assert.Null(EnergyCalculator.CountDownTimer);
		Set("Energy", 9);
		Host.Run(2.1f);
		// Energy at 9 starts a countdown. The texts asserted here and in the energy store test fit
		// a one-minute count: 2.1 s gives 0:58 and 1 s gives 0:59.
		Assert.Equal("0:58", EnergyCalculator.CountDownTimer);
	}
}
