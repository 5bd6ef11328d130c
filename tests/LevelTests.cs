/*
 * Checks the timers and setup scripts around the hunt: energy refill, the one-off free gift, which
 * level object each instantiater switches on, timed and collision fails, and the bonus level's
 * count. State goes in through saved preferences and public fields, time passes through the host,
 * and results come back as preferences, object activity and the loaded level name.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Energy, the free gift, level setup, failing and the bonus level.</summary>
public class LevelTests : GameTest
{
	[Fact]
	public void EnergyRefillsOneAMinuteUpToTen()
	{
		// Energy starts two short of the cap of ten, so the test sees two refills and then a stop.
		Set("Energy", 8);
		new GameObject("Energy").AddComponent<EnergyCalculator>();
		// At 1.1 s the countdown reads 0:59. Energy rises only between 59.1 and 60.1 s, and the
		// countdown then restarts at 1:00.
		Host.Run(1.1f);
		Assert.Equal("0:59", EnergyCalculator.CountDownTimer);
		Host.Run(58f);
		Assert.Equal(8, Int("Energy"));
		Host.Run(1f);
		Assert.Equal(9, Int("Energy"));
		Assert.Equal("1:00", EnergyCalculator.CountDownTimer);
		// The second refill reaches ten and empties the countdown; a further minute adds nothing.
		Host.Run(60f);
		Assert.Equal(10, Int("Energy"));
		Assert.Equal("", EnergyCalculator.CountDownTimer);
		Host.Run(61f);
		Assert.Equal(10, Int("Energy"));
		Assert.Equal("", EnergyCalculator.CountDownTimer);
	}

	[Fact]
	public void FreeGiftCountsDownOnceAndSurvivesLoads()
	{
		// The flag is cleared on the first frame and set again once the 3-second timer runs out.
		Set("CallFreeGift", 1);
		FreeGiftScript gift = new GameObject("FreeGift").AddComponent<FreeGiftScript>();
		gift.TimeToCallTheFreeGift = 3;
		Host.Frame();
		Assert.Equal(0, Int("CallFreeGift"));
		Host.Run(2.5f);
		Assert.Equal(0, Int("CallFreeGift"));
		Host.Run(1f);
		Assert.Equal(1, Int("CallFreeGift"));
		// A second gift is destroyed at once, so Unity's bool check on it is false. The first gift
		// survives a level load and stays the instance.
		FreeGiftScript second = new GameObject("FreeGift").AddComponent<FreeGiftScript>();
		Assert.False(second);
		Application.LoadLevel("MenuNew");
		Host.Frame();
		Assert.True(gift);
		Assert.Same(gift, FreeGiftScript.Instance);
	}

	[Fact]
	public void OnlyTheSelectedLevelIsSwitchedOn()
	{
		// Selected level 3 with 2 levels finished. Each listed type switches on index 3, while
		// LevelInstantiater goes by the finished count and switches on index 2.
		Set("NoOfLevelsFinishedInMode1", 2, "SelectedLevelNo", 3, "SelectedFreeMode", 0);
		Type[] bySelected = { typeof(LevelInstiatianterMode1), typeof(LevelInstantiaterMode2), typeof(LevelInstSafariMode),
			typeof(LevelInstHelicopterLevel), typeof(LevelInstFrozenMode2), typeof(LevelInstantiaterLifeSaver), typeof(LevelInstantiaterWaterZone),
			typeof(LevelInstantiaterAngryWolf), typeof(LevelInstantiaterFrozenMode), typeof(LevelInstantiaterkillorGetKilled) };
		foreach (Type type in bySelected)
			Assert.Equal(new[] { false, false, false, true, false }, Build(type));
		Assert.Equal(new[] { false, false, true, false, false }, Build(typeof(LevelInstantiater)));

		// In free mode both of these types switch on exactly one level, and it is never the fifth.
		Set("SelectedFreeMode", 1);
		foreach (Type type in new[] { typeof(LevelInstantiater), typeof(LevelInstiatianterMode1) })
		{
			bool[] on = Build(type);
			Assert.Equal(1, Array.FindAll(on, a => a).Length);
			Assert.False(on[4]);
		}
	}

	/// <summary>
	/// Builds five levels and the given setup script, fills its public Levels field, runs one
	/// frame, and returns which levels are active. For LevelInstantiater outside free mode all five
	/// start active, so the script must turn four of them off; in every other case all start off.
	/// </summary>
	static bool[] Build(Type type)
	{
		GameObject[] levels = Objects("Level", 5);
		foreach (GameObject level in levels) level.SetActive(type == typeof(LevelInstantiater) && Int("SelectedFreeMode") == 0);
		Component setup = new GameObject("Levels").AddComponent(type);
		type.GetField("Levels").SetValue(setup, levels);
		Host.Frame();
		return Array.ConvertAll(levels, l => l.activeSelf);
	}

	/// <summary>
	/// Opens the level and adds a timed fail script. Its jeep motor starts off at speed 2, it has
	/// one hidden enemy and one visible animal, and the limit is 10 seconds.
	/// </summary>
	static MakeLevelFail OpenTimedLevel(string level)
	{
		Host.Open(level);
		MakeLevelFail fail = Script<MakeLevelFail>();
		fail.FirstCamera.AddComponent<Camera>();
		AIDriverMotor motor = fail.JeepObj.AddComponent<AIDriverMotor>();
		motor.MoveSpeed = 2;
		motor.enabled = false;
		GameObject animal = new GameObject("Lion");
		animal.SetActive(false);
		fail.AnimalsObj = new[] { animal.AddComponent<Enemy>() };
		fail.InGameAnimals = new[] { new GameObject("Zebra") };
		fail.TimeToFailTheLevel = 10;
		return fail;
	}

	[Fact]
	public void LevelFailsByTimeUnlessWon()
	{
		Set("CanlevelFail", 0);
		MakeLevelFail fail = OpenTimedLevel("SafariMode");
		Vector3 parked = fail.JeepObj.transform.position;
		// Until about six seconds the first camera stays, the player is off and the jeep is
		// parked. By 6.1 s the camera is destroyed, the player is on and the jeep's motor is
		// running.
		Host.Run(5.9f);
		Assert.True(fail.FirstCamera);
		Assert.False(fail.PLayerObj.activeSelf);
		Assert.Equal(parked, fail.JeepObj.transform.position);
		Host.Run(0.2f);
		Assert.False(fail.FirstCamera);
		Assert.True(fail.PLayerObj.activeSelf);
		Assert.False(fail.Animal.activeSelf);
		Assert.True(fail.JeepObj.GetComponent<AIDriverMotor>().enabled);
		Host.Run(3.9f);
		// At 10 s the jeep has moved 6 to 7 units and the level still stands; LevelFail loads by
		// 10.2 s.
		Assert.InRange(fail.JeepObj.transform.position.z - parked.z, 6f, 7f);
		Assert.Equal("SafariMode", Level);
		Host.Run(0.2f);
		Assert.Equal("LevelFail", Level);

		fail = OpenTimedLevel("LifeSaver");
		// The flag is set only after the level opens, so the script reads it while running. With
		// the flag at 1 the limit passes without a load, and the enemy is set to attack in the
		// kill or get killed theme.
		Set("CanlevelFail", 1);
		Host.Run(12f);
		Assert.Equal("LifeSaver", Level);
		Assert.True(fail.AnimalsObj[0].TheAnimalCanattack);
		Assert.True(fail.AnimalsObj[0].KillorGetKilledTheme);

		Set("CanlevelFail", 0);
		fail = OpenTimedLevel("KillorGetKilled");
		// With CanAttackFinal set, reaching the limit shows the final attacker (between 11 and 13
		// s) and hides the level's animals instead of loading LevelFail. It also sets the static
		// makingfail flag.
		fail.CanAttackFinal = true;
		fail.FinalAtackAnimal = new GameObject("Attacker");
		Host.Run(11f);
		Assert.False(fail.FinalAtackAnimal.activeSelf);
		Host.Run(2f);
		Assert.True(fail.FinalAtackAnimal.activeSelf);
		Assert.False(fail.InGameAnimals[0].activeSelf);
		Assert.True(MakeLevelFail.makingfail);
		Assert.Equal("KillorGetKilled", Level);
	}

	/// <summary>
	/// An animal with a box collider, placed 20 units ahead and tagged as given.
	/// </summary>
	static GameObject Attacker(string tag)
	{
		GameObject animal = new GameObject("Animal");
		animal.tag = tag;
		animal.transform.position = new Vector3(0, 0, 20);
		animal.AddComponent<BoxCollider>();
		return animal;
	}

	[Fact]
	public void AnAnimalReachingThePlayerFailsTheLevelOnce()
	{
		Set("CanlevelFail", 0);
		Host.Open("Mode2WildLife");
		NewCollisionFail player = Script<NewCollisionFail>("Player");
		player.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		// The blood image starts fully clear, so its later alpha can be read.
		player.BloodImage.color = new Color(1, 0, 0, 0);
		Host.Frame();
		// An untagged object moved onto the player has no effect.
		Attacker("Untagged").transform.position = Vector3.zero;
		Host.Run(3f);
		Assert.False(player.BloodImage.enabled);

		// An Enemy and a Head are stepped once while away from the player, then moved onto it in
		// the same frame.
		GameObject first = Attacker("Enemy"), second = Attacker("Head");
		Host.Frame();
		first.transform.position = second.transform.position = Vector3.zero;
		Host.Frame();
		// Blood shows at once and the buttons hide. The alpha reaches 0.7 by 1.1 s, and LevelFail
		// loads between 1.1 and 2.6 s, only once despite the two attackers.
		Assert.True(player.BloodImage.enabled);
		Assert.False(player.ButtonsObj.activeSelf);
		Host.Run(1.1f);
		Assert.Equal(0.7f, player.BloodImage.color.a, 3);
		Assert.Equal("Mode2WildLife", Level);
		Host.Run(1.5f);
		Assert.Equal("LevelFail", Level);
		Assert.Equal(1, Loads("LevelFail"));

		Host.Open("Mode2WildLife");
		// With the flag at 1, an Enemy reaching the player shows no blood and the level stays.
		Set("CanlevelFail", 1);
		player = Script<NewCollisionFail>("Player");
		player.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		Host.Frame();
		Attacker("Enemy").transform.position = Vector3.zero;
		Host.Run(3f);
		Assert.False(player.BloodImage.enabled);
		Assert.Equal("Mode2WildLife", Level);
	}

	[Fact]
	public void BonusTimerWaitsForTheStartAndTheLateAnimalAppears()
	{
		// The bonus timer waits for CanStartBonusLevel, while the late animal's 2-second timer
		// runs regardless.
		Set("CanStartBonusLevel", 0);
		MakeBonusLevelComplete bonus = new GameObject("Bonus").AddComponent<MakeBonusLevelComplete>();
		bonus.TimeToFailTheLevel = 3;
		MakeAnimalActive late = new GameObject("Late").AddComponent<MakeAnimalActive>();
		late.TimeToFailTheLevel = 2;
		late.Animal = new GameObject("Bear");
		Host.Run(1.9f);
		Assert.False(late.Animal.activeSelf);
		Host.Run(3f);
		Assert.True(late.Animal.activeSelf);
		Assert.Equal(0, bonus.CountForComplete);
		// Once started, the count reaches 3 within 3.5 s with no level loaded yet.
		// SnowModeBonusLevelComplete loads within the next second.
		Set("CanStartBonusLevel", 1);
		Host.Run(3.5f);
		Assert.Equal(3, bonus.CountForComplete);
		Assert.Equal("", Level);
		Host.Run(1f);
		Assert.Equal("SnowModeBonusLevelComplete", Level);
	}
}
