/*
 * Tests for level selection, region selection, gun selection and the energy store, built through
 * one Open helper per screen that the other test classes also call. Each helper loads the scene
 * and adds the cameras, colliders and object arrays the screen script needs, then runs one frame.
 * The tests tap buttons and follow the saved "From…" flags and static fields that decide where
 * Escape, Back and Continue lead. Static values such as AdManager.PopOpened, the LevelSelection
 * fields and FreeGiftScript.Instance outlive a test, so the helpers and tests set them explicitly.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Level selection, region selection, gun selection and the energy store.</summary>
public class ScreenTests : GameTest
{
	static Mode1LevelSelection OpenLevels()
	{
		// PopOpened is static, so it is cleared here; otherwise a popup opened in an earlier test
		// would still count as open.
		AdManager.PopOpened = false;
		Host.Open("Mode1LevelSelection");
		Cam();
		Button("BackBtn", 6, -4);
		Mode1LevelSelection screen = Script<Mode1LevelSelection>();
		// One region holds five level buttons, spread from x -6 to 6 in steps of 3, with one lock
		// each.
		screen.Region = new[] { Button("Region0", 0, 4) };
		screen.LevelsIn1stMode = new GameObject[5];
		for (int i = 0; i < 5; i++) screen.LevelsIn1stMode[i] = Button("Level" + (i + 1) + "ImgRegion0", -6 + 3 * i, 0);
		screen.LockLevelsInMode1 = Objects("Lock", 5);
		screen.BalckBgTex.enabled = false;
		Host.Frame();
		return screen;
	}

	[Fact]
	public void LevelSelectionPicksLevelsAndOpensTheEnergyPanel()
	{
		Ads();
		Set("NoOfLevelsFinishedInMode1", 2, "CurrentlyPlayingMode1", 1, "FirstTimeCameToLevelSelection", 1, "SelectedGunNumeberIs", 0);
		Mode1LevelSelection screen = OpenLevels();
		// With 2 levels finished, level 2 is preselected: its lock is off and level 3's lock is
		// on.
		Assert.Equal(2, Int("SelectedLevelNo"));
		Assert.False(screen.LockLevelsInMode1[1].activeSelf);
		Assert.True(screen.LockLevelsInMode1[2].activeSelf);

		Vector2 level2 = Host.ScreenPoint(GameObject.Find("Level2ImgRegion0"));
		// A press and release 10 px apart does not count as a tap, so the scene stays put.
		Host.MouseDown(level2);
		Host.MouseUp(level2 + new Vector2(10, 0));
		Assert.Equal("Mode1LevelSelection", Level);
		// A locked level asks the store once for item 2, the item that raises Mode1 progress.
		// Because it is unpaid, progress stays at 2.
		Host.Tap(GameObject.Find("Level4ImgRegion0"));
		Assert.Single(Host.Log.FindAll(l => l == "Store.Purchase: item 2 unpaid"));
		Assert.Equal(2, Int("NoOfLevelsFinishedInMode1"));
		// An open level saves its number, raises gun 0 to gun 1, marks gun 1 bought and opens
		// GunChange.
		Host.Tap(level2);
		Assert.Equal(1, Int("SelectedLevelNo"));
		Assert.Equal(1, Int("SelectedGunNumeberIs"));
		Assert.Equal(1, Int("Gun1Buyed"));
		Assert.Equal("GunChange", Level);

		OpenLevels();
		Host.Tap(GameObject.Find("BackBtn"));
		Host.Run(0.6f);
		Assert.Equal("MenuNew", Level);
		// The log is cleared so that the Escape below can be checked to load MenuNew once.
		Host.Log.Clear();
		OpenLevels();
		Host.Key(KeyCode.Escape);
		Assert.Equal(1, Loads("MenuNew"));

		screen = OpenLevels();
		Host.Tap(screen.EnergyBg.gameObject);
		Assert.True(screen.energyObj.activeSelf);
		Assert.True(AdManager.PopOpened);
		// A finished video adds 4 badges. A skipped one adds none and shows a toast instead.
		Host.Tap(screen.EnergyVideo.gameObject);
		Assert.Equal(4, Int("TotalBadges"));
		Host.AdResult = ShowResult.Skipped;
		Host.Tap(screen.EnergyVideo.gameObject);
		Assert.Equal(4, Int("TotalBadges"));
		Assert.True(Logged("Toast: You skipped...life not added"));
		// Buying energy records the origin flag that the energy store reads to return, then moves
		// to the store after a short delay.
		Host.Tap(screen.EnergyPurchase.gameObject);
		Host.Run(0.2f);
		Assert.Equal("MovedToEnergyStoreFrmMode1LevelSel", PlayerPrefs.GetString("FromMode1LevelSel"));
		Assert.Equal("EnergyStore", Level);
	}

	static SelectRegion OpenRegions()
	{
		Host.Open("SelectRegion");
		Cam();
		SelectRegion screen = Script<SelectRegion>();
		screen.Mode1Img.AddComponent<BoxCollider2D>();
		// The Animator is added so the test can check below that the screen switches it off once
		// Mode2 unlocks.
		screen.Mode1Img.AddComponent<Animator>();
		screen.Mode1Img.transform.position = new Vector3(-4, 0, 0);
		screen.Mode2Img.AddComponent<BoxCollider2D>();
		screen.Mode2Img.transform.position = new Vector3(4, 0, 0);
		Host.Frame();
		return screen;
	}

	[Fact]
	public void RegionSelectionFollowsTheFinishedCounts()
	{
		// With 3 Mode1 levels finished, Mode2 is locked and Mode1 leads to its level selection.
		Set("NoOfLevelsFinishedInMode1", 3, "Energy", 1);
		SelectRegion screen = OpenRegions();
		Assert.True(screen.LockTex.activeSelf);
		Assert.False(screen.Mode2Img.activeSelf);
		Host.Tap(screen.Mode1Img);
		Host.Run(0.6f);
		Assert.Equal("Mode1LevelSelection", Level);

		// At 15 finished Mode2 unlocks and Mode1 becomes free play, which costs one energy (1 to
		// 0) and loads Safari_gameplay.
		Set("NoOfLevelsFinishedInMode1", 15);
		screen = OpenRegions();
		Assert.False(screen.LockTex.activeSelf);
		Assert.True(screen.Mode2Img.activeSelf);
		Assert.False(screen.Mode1Img.GetComponent<Animator>().enabled);
		Host.Tap(screen.Mode1Img);
		Host.Run(0.6f);
		Assert.Equal(1, Int("SelectedFreeMode"));
		Assert.Equal("Safari_gameplay", LoadingNew1.LevelToLoad);
		Assert.Equal("Loading 1", Level);
		Assert.Equal(0, Int("Energy"));

		// With no energy left, the same tap opens the energy store.
		screen = OpenRegions();
		Host.Tap(screen.Mode1Img);
		Host.Run(0.6f);
		Assert.Equal("EnergyStore", Level);

		screen = OpenRegions();
		// Mode2 leads to LevelSelection with Tanzania as the only region flag set.
		Host.Tap(screen.Mode2Img);
		Host.Run(0.6f);
		Assert.Equal("LevelSelection", Level);
		Assert.Equal(1, Int("TanzaniaMode"));
		Assert.Equal(0, Int("MozambiqueMode") + Int("Namibia") + Int("SouthAfrica") + Int("Canada"));

		// Mode4 shows from 10 finished Frozen Zone levels and sets the Namibia flag.
		Set("NoOfLevelsFinishedInFrozenZone", 9);
		Assert.False(OpenRegions().Mode4Img.activeSelf);
		Set("NoOfLevelsFinishedInFrozenZone", 10);
		screen = OpenRegions();
		screen.Mode4Img.AddComponent<BoxCollider2D>();
		screen.Mode4Img.transform.position = new Vector3(0, 3, 0);
		Host.Tap(screen.Mode4Img);
		Host.Run(0.6f);
		Assert.Equal(1, Int("Namibia"));

		screen = OpenRegions();
		Host.Tap(screen.EnergyBg.gameObject);
		Assert.True(screen.energyObj.activeSelf);
		// The first Escape closes the energy panel and the second leaves for the menu.
		Host.Key(KeyCode.Escape);
		Assert.False(screen.energyObj.activeSelf);
		Assert.Equal("SelectRegion", Level);
		Host.Key(KeyCode.Escape);
		Assert.Equal("MenuNew", Level);

		screen = OpenRegions();
		Host.Tap(screen.Cashbg.gameObject);
		Assert.Equal("CashStore", Level);
		// The cash and badge shortcuts each record SelectRegion as their origin under
		// FromSelRegion.
		Assert.Equal("MovedToCashStoreFrmMode1LevelSel", PlayerPrefs.GetString("FromSelRegion"));
		screen = OpenRegions();
		Host.Tap(screen.Badgebg.gameObject);
		Assert.Equal("StoreBadge", Level);
		Assert.Equal("MovedToBadgeStoreFrmMode1LevelSel", PlayerPrefs.GetString("FromSelRegion"));
	}

	internal static GunSelection OpenGuns()
	{
		Host.Open("GunSelection");
		Cam();
		// FreeGiftScript.Instance can survive from an earlier test, so a new one is made only when
		// none exists.
		if (!FreeGiftScript.Instance) new GameObject("FreeGift").AddComponent<FreeGiftScript>();
		Button("NextBtn", 4, -4);
		Button("ContinueBtn", -4, -4);
		GunSelection screen = Script<GunSelection>();
		screen.GunForVisiblity = Objects("Gun", 3);
		Host.Frame();
		return screen;
	}

	[Fact]
	public void GunSelectionStartsTheHuntForOneEnergy()
	{
		Ads();
		// Gun number 2 shows the second of the three gun objects, and a start costs one energy (3
		// to 2).
		Set("SelectedGunNumeberIs", 2, "Energy", 3, "CurrentlyPlayingMode1", 1);
		GunSelection screen = OpenGuns();
		Assert.False(screen.GunForVisiblity[0].activeSelf);
		Assert.True(screen.GunForVisiblity[1].activeSelf);
		Assert.False(screen.GunForVisiblity[2].activeSelf);
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.Equal("Loading 1", Level);
		Assert.Equal("Safari_gameplay", LoadingNew1.LevelToLoad);
		Assert.Equal(2, Int("Energy"));

		Set("Energy", 0);
		// Without energy, Next opens the energy panel and no loading screen starts.
		screen = OpenGuns();
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.True(screen.EnergyObj.activeSelf);
		Assert.Equal(1, Loads("Loading 1"));
		Host.Tap(screen.EnergyVideo.gameObject);
		Assert.Equal(4, Int("TotalBadges"));

		// This upgrade milestone makes Next show ContinueObj first. The hunt loads, for one
		// energy, only after Continue.
		Set("Energy", 3, "NoOfLevelsFinishedInMode1", 4, "NoOfTimesGun1Upgrades", 0, "SelectedGunNumeberIs", 1, "SelectedLevelNo", 4);
		screen = OpenGuns();
		Assert.True(screen.gunUpgradeObj.activeSelf);
		Host.Tap(GameObject.Find("NextBtn"));
		Host.Run(0.6f);
		Assert.True(screen.ContinueObj.activeSelf);
		Assert.Equal(1, Loads("Loading 1"));
		Host.Tap(GameObject.Find("ContinueBtn"));
		Host.Run(0.6f);
		Assert.Equal(2, Loads("Loading 1"));
		Assert.Equal(2, Int("Energy"));

		// Where Escape leads depends on the static flag of the level-selection screen the player
		// came from.
		Mode1LevelSelection.ToWhichStatePlayerMovedFrmLvlSel = "CameToGunSelFromLevelsel";
		Set("NoOfLevelsFinishedInMode1", 2);
		OpenGuns();
		Host.Key(KeyCode.Escape);
		Assert.Equal("Mode1LevelSelection", Level);

		LevelSelection.ToWhichStatePlayerMovedFromLevelSel = "CameToGunSelFromLevelsel";
		Set("NoOfLevelsFinishedInMode2", 7);
		OpenGuns();
		Host.Key(KeyCode.Escape);
		Assert.Equal("LevelSelection", Level);
		// Escaping to LevelSelection with 7 Mode2 levels finished also moves Jeep mode to 1 and
		// Mode2 to 2.
		Assert.Equal(1, Int("CurrentlyPlayingJeepMode"));
		Assert.Equal(2, Int("CurrentlyPlayingMode2"));

		screen = OpenGuns();
		// The GUITexture is given a pixel area so the tap has something to hit.
		screen.GoUpgradeBtn.pixelInset = new Rect(0, 0, 280, 84);
		Host.Tap(screen.GoUpgradeBtn.gameObject);
		Assert.Equal("GunUpgrade", Level);
	}

	internal static EnergyStore OpenStore()
	{
		Host.Open("EnergyStore");
		Cam();
		Button("BackBtn", 6, -4);
		EnergyStore store = Script<EnergyStore>();
		Host.Frame();
		return store;
	}

	[Fact]
	public void EnergyStoreTradesBadgesAndReturnsWhereItCameFrom()
	{
		// The calculator is present so the store can show the countdown to the next energy.
		new GameObject("Energy").AddComponent<EnergyCalculator>();
		Set("Energy", 2, "TotalBadges", 30);
		EnergyStore store = OpenStore();
		// The first offer trades 20 badges for 5 energy (30 to 10, 2 to 7) and shows a popup.
		Host.Tap(store.CashBuy1.gameObject);
		Assert.Equal(7, Int("Energy"));
		Assert.Equal(10, Int("TotalBadges"));
		Assert.True(store.PopUpObj.activeSelf);
		Host.Run(1f);
		Assert.Equal("Next Energy in : 0:59", store.TimeForNextEnergy.text);

		// The second offer sends the player to the badge store, records where they came from and
		// costs nothing.
		Host.Tap(store.CashBuy2.gameObject);
		Assert.Equal("StoreBadge", Level);
		Assert.Equal("MovedToBadgeStoreFromEnergy", PlayerPrefs.GetString("FromEnergyStore"));
		Assert.Equal(10, Int("TotalBadges"));

		// Back returns to the screen named by the flag and resets that flag to "None"; Continue
		// does the same for gun selection.
		Set("FromSelRegion", "MovedToEnergyStoreFrmMode1LevelSel");
		OpenStore();
		Host.Tap(GameObject.Find("BackBtn"));
		Host.Run(0.6f);
		Assert.Equal("SelectRegion", Level);
		Assert.Equal("None", PlayerPrefs.GetString("FromSelRegion"));

		Set("FromGunSel", "MovedToEnergyStoreFrmGunSel");
		store = OpenStore();
		Host.Tap(store.ContineBtn.gameObject);
		Assert.Equal("GunSelection", Level);
		Assert.Equal("None", PlayerPrefs.GetString("FromGunSel"));
	}
}
