/*
 * Drives the hunting scripts through scenes built by hand: a player rig, animal targets, and the
 * level's buttons and sliders. Taps, touches and elapsed time are fed through the host. After each
 * step the tests read back the scripts' public fields, saved preferences and the loaded level
 * name, so the order of taps and waits is itself what is being checked.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Shooting, the animals and the tutorial.</summary>
public class HuntTests : GameTest
{
	/// <summary>"Player" with its camera (the main one, looking along z) and its gun.</summary>
	internal static GunHanddle Player()
	{
		// The camera is a child of the player and is tagged as the main camera, and the gun sits
		// beside it. Lookups through GetComponentInChildren on the returned handler therefore find
		// both.
		GameObject player = new GameObject("Player");
		GameObject cam = new GameObject("PlayerCamera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<TouchController>();
		cam.transform.SetParent(player.transform);
		GameObject gun = new GameObject("Rifle");
		gun.tag = "Gun";
		gun.AddComponent<Gun>();
		gun.transform.SetParent(player.transform);
		return player.AddComponent<GunHanddle>();
	}

	/// <summary>
	/// A target with a status, a bullet hit script and a 2-unit box collider. The shooting tests
	/// place these targets 20 units ahead along z, the direction the camera looks.
	/// </summary>
	internal static GameObject Animal(string name, Vector3 at)
	{
		GameObject animal = new GameObject(name);
		animal.transform.position = at;
		animal.AddComponent<mysc.Status>();
		animal.AddComponent<AS_BulletHiter>();
		animal.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		return animal;
	}

	/// <summary>
	/// Adds the navigation agent, animator and goal that Enemy drives. The wander test shows that a
	/// wait of 1 delays walking by about a second, so a wait of 1000 keeps the deer standing still
	/// for any of these tests.
	/// </summary>
	static Enemy Deer(Vector3 at, GameObject goal)
	{
		GameObject animal = Animal("Deer", at);
		animal.AddComponent<NavMeshAgent>();
		Enemy deer = animal.AddComponent<Enemy>();
		deer.DeerAnimControler = animal.AddComponent<Animator>();
		deer.FinalPostoMove = goal;
		deer.TimeToMoveTheAnimal = 1000;
		return deer;
	}

	[Fact]
	public void ShotsThroughTheLevelsButtonsKillTheAnimalsAndCompleteTheLevel()
	{
		// The persistent ad manager that the first level holds must exist here too.
		Ads();
		// Mode 1, level 0, with 50 points saved. The final total of 169 therefore shows 119 points
		// added.
		Set("CurrentlyPlayingMode1", 1, "SelectedLevelNo", 0, "NoOfLevelsFinishedInMode1", 0, "SelectedFreeMode", 0, "TotalScore", 50);
		// When LevelComplete loads, its script is built there, as its scene would hold it.
		Host.OnLevel("LevelComplete", () => Script<LevelComplete>());
		GameManagerMode1 manager = ResultTests.OpenHunt("Safari_gameplay");
		// Two kills complete this level, so the first kill alone must not.
		manager.NoOFAnimalsToHit = 2;
		GunHanddle hands = Player();
		hands.GameManager = manager;
		hands.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		Fill(hands.gameObject.AddComponent<NewCollisionFail>());
		Gun gun = hands.GetComponentInChildren<Gun>();
		Enemy deer = Deer(new Vector3(0, 0, 20), new GameObject("Goal"));
		// The zebra is at the same 20-unit range as the deer but about 30° to its right, since
		// atan(10 / 17.32) is about 30°.
		GameObject zebra = Animal("Zebra", new Vector3(10, 0, 17.32f));
		MakeLevelFail level = Script<MakeLevelFail>();
		level.FirstCamera.AddComponent<Camera>();
		level.PLayerObj = hands.gameObject;
		level.TimeToFailTheLevel = 60;
		// The gun handler uses the level's own zoom and shoot textures. They are moved near the
		// two bottom corners so that a tap lands on one only.
		hands.ZoomTex = level.ZoomTex;
		hands.ShootTex = level.ShootTex;
		hands.ZoomTex.transform.position = new Vector3(0.05f, 0.1f, 0);
		hands.ShootTex.transform.position = new Vector3(0.85f, 0.1f, 0);
		hands.ZoomTex.pixelInset = hands.ShootTex.pixelInset = new Rect(0, 0, 120, 120);
		// One frame runs the scripts' start-up before any input arrives.
		Host.Frame();

		// The timed fail test shows the level script keeping PLayerObj off for about six seconds,
		// and this early shot lands no hit. The run of 6.1 seconds comes before the real shots.
		Host.Tap(hands.ShootTex.gameObject);
		Assert.Equal(0, gun.NoofBulletsHit);
		Host.Run(6.1f);
		Host.Tap(hands.ZoomTex.gameObject);
		Assert.True(gun.Zooming);
		// In this setup zooming narrows the field of view to 30°. The slider test, with gun 0
		// selected, expects 25° instead.
		Assert.Equal(30f, hands.GetComponentInChildren<Camera>().fieldOfView);
		Host.Tap(hands.ShootTex.gameObject);
		Assert.True(deer.GetComponent<mysc.Status>().AnimalisDead);
		Assert.True(deer.TheBulletHitTheAnimal);
		// This is one kill of two, so the count rises but the level stays open.
		Assert.Equal(1, manager.NoOFAnimalsDead);
		Assert.False(manager.LevelCompleted);
		// The deer is already dead, so a second shot along the same line adds no hit.
		Host.Tap(hands.ShootTex.gameObject);
		Assert.Equal(1, gun.NoofBulletsHit);

		// The 300-pixel sideways drag must turn the view onto the zebra's 30° bearing. The
		// tutorial test shows 60 pixels turning 6°, which is the same rate.
		Host.Touch(new Touch { position = new Vector2(700, 400), deltaPosition = new Vector2(300, 0), phase = TouchPhase.Moved });
		Host.Tap(hands.ShootTex.gameObject);
		Assert.True(zebra.GetComponent<mysc.Status>().AnimalisDead);
		Assert.Equal(2, gun.NoofBulletsHit);
		Assert.Equal(2, manager.NoOFAnimalsDead);
		Assert.True(manager.LevelCompleted);
		// Completing the level sets CanlevelFail to 1. The level tests show that this flag stops
		// both timed and collision fails.
		Assert.Equal(1, Int("CanlevelFail"));
		Assert.Equal(119, HuntFactors.ScoreToAdd);

		// LevelComplete loads between 2.4 and 2.6 seconds after the last kill. By the time it
		// runs, the 119 points have been added to the total of 50.
		Host.Run(2.4f);
		Assert.Equal("Safari_gameplay", Level);
		Host.Run(0.2f);
		Assert.Equal("LevelComplete", Level);
		Assert.Equal(169, Int("TotalScore"));
	}

	[Fact]
	public void ZoomSliderSetsTheZoomAndALungShotLevelShowsTheLungsWhileZooming()
	{
		// With gun 0 selected, the zoom below reaches a 25° field of view.
		Set("SelectedGunNumeberIs", 0);
		GameManagerMode1 manager = ResultTests.OpenHunt("Mode2WildLife");
		manager.NoOFAnimalsToHit = 1;
		GunHanddle hands = Player();
		hands.GameManager = manager;
		Camera cam = hands.GetComponentInChildren<Camera>();
		vSliderRam slider = Script<vSliderRam>();
		slider.minLimit = 35;
		slider.maxLimit = 55;
		// The slider's three parts share one viewport spot near the left edge, so the thumb is
		// dragged where its background is.
		foreach (GUITexture part in new[] { slider.SliderBG, slider.ZoomSliderTempBg, slider.SliderThumb })
			part.transform.position = new Vector3(0.05f, 0.2f, 0);

		GameObject deer = Animal("Deer", new Vector3(0, 0, 20));
		// The renderer is what lets the lung task swap the deer's material.
		deer.AddComponent<SkinnedMeshRenderer>();
		GameObject lungs = new GameObject("Lungs");
		lungs.transform.SetParent(deer.transform);
		lungs.transform.localPosition = Vector3.zero;
		// A half-unit lung box at the deer's centre, sitting inside its 2-unit body box.
		lungs.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		MakeAnimalTexoff task = Script<MakeAnimalTexoff>();
		task.TaskForThelevel = "LungShot";
		task.Guns = new[] { hands.GetComponentInChildren<Gun>().gameObject };
		task.Animal = task.ColliderObj = deer;
		task.Lungs = lungs;
		task.NormalAnimalTex = new Material();
		task.AnimalTransparentTex = new Material();
		// Before zooming, the lungs are hidden and the body's box is switched off.
		Host.Frame();
		Assert.False(lungs.activeSelf);
		Assert.False(deer.GetComponent<BoxCollider>().enabled);

		// Zooming shows the lungs and gives the body the transparent material.
		hands.Zoom();
		Host.Frame();
		Assert.Equal(25f, cam.fieldOfView);
		Assert.True(lungs.activeSelf);
		Assert.Same(task.AnimalTransparentTex, deer.GetComponent<SkinnedMeshRenderer>().material);

		// The drag starts on the thumb's screen point. A 200-pixel upward move takes the field of
		// view to 12° and must not turn the camera.
		Vector2 thumb = Host.ScreenPoint(slider.SliderThumb.gameObject);
		Quaternion facing = cam.transform.rotation;
		Host.Touch(new Touch { position = thumb, phase = TouchPhase.Began });
		Host.Touch(new Touch { position = thumb + new Vector2(0, 200), deltaPosition = new Vector2(0, 200), phase = TouchPhase.Moved });
		Host.Frame();
		Assert.Equal(facing, cam.transform.rotation);
		Assert.Equal(12f, cam.fieldOfView);

		// The shot kills the deer. The task stores 2 under ForTheFinalLungShot, hides the lungs
		// and restores the normal material.
		hands.Shoot();
		Host.Frame();
		Assert.True(deer.GetComponent<mysc.Status>().AnimalisDead);
		Assert.Equal(2, Int("ForTheFinalLungShot"));
		Assert.False(lungs.activeSelf);
		Assert.Same(task.NormalAnimalTex, deer.GetComponent<SkinnedMeshRenderer>().material);

		thumb = Host.ScreenPoint(slider.SliderThumb.gameObject);
		// The first finger lifts. Then one finger goes down away from the thumb and another goes
		// down on it. When the far one lifts, the thumb finger is the only touch left, at index 0.
		Host.Touch(new Touch { position = thumb, phase = TouchPhase.Ended });
		Vector2 away = new Vector2(900, 400);
		Host.Touch(new Touch { position = away, phase = TouchPhase.Began }, new Touch { position = thumb, phase = TouchPhase.Began });
		Host.Touch(new Touch { position = away, phase = TouchPhase.Ended }, new Touch { position = thumb, phase = TouchPhase.Stationary });
		float held = slider.SliderThumb.transform.position.y;
		Host.Touch(new Touch { position = thumb + new Vector2(300, -100), phase = TouchPhase.Moved });
		// A move of 300 pixels right and 100 down shifts the thumb by 100/800 = 0.125 in viewport
		// y. It ignores the sideways part and still leaves the camera unturned.
		Assert.Equal(held - 100 / 800f, slider.SliderThumb.transform.position.y, 3);
		Assert.Equal(facing, cam.transform.rotation);
	}

	[Fact]
	public void AnimalsWanderRunWhenAlertedAndCreepToAttack()
	{
		// Only the gun's hit count is used here; setting it later alerts the animals.
		Gun gun = Player().GetComponentInChildren<Gun>();
		GameObject goal = new GameObject("Goal");
		goal.transform.position = new Vector3(0, 0, 100);
		Enemy walker = Deer(new Vector3(0, 0, 50), goal);
		walker.TimeToMoveTheAnimal = 1;
		walker.TimetoWaitForAnimal = 2;
		walker.RunSpeed = 6;
		Enemy dead = Deer(new Vector3(20, 0, 0), goal);
		Enemy attacker = Deer(new Vector3(0, 0, 95), goal);
		// The attacker starts 5 units short of the shared goal.
		attacker.TheAnimalCanattack = true;

		// At 0.9 s the walker, with its 1-second wait, is still idle where it started. The
		// attacker has crept 1.3 to 1.4 units with its agent switched off.
		Host.Run(0.9f);
		Assert.Equal(0, walker.DeerAnimControler.GetInteger("CurrentAnim"));
		Assert.Equal(new Vector3(0, 0, 50), walker.transform.position);
		Assert.InRange(attacker.transform.position.z, 96.3f, 96.4f);
		Assert.False(attacker.GetComponent<NavMeshAgent>().enabled);
		// A dead animal switches to animation 3 and loses its agent within half a second.
		dead.GetComponent<mysc.Status>().AnimalisDead = true;
		Host.Run(0.5f);
		Assert.Equal(1, walker.DeerAnimControler.GetInteger("CurrentAnim"));
		Assert.NotEqual(new Vector3(0, 0, 50), walker.transform.position);
		Assert.Equal(3, dead.DeerAnimControler.GetInteger("CurrentAnim"));
		Assert.False(dead.GetComponent<NavMeshAgent>().enabled);

		// Over 400 frames the walker must first stop after walking (animation 0 with CanMove
		// false) and then walk again. The two flags can only latch in that order.
		bool idled = false, walkedAgain = false;
		for (int i = 0; i < 400; i++)
		{
			Host.Frame();
			int anim = walker.DeerAnimControler.GetInteger("CurrentAnim");
			idled |= anim == 0 && !walker.CanMove;
			walkedAgain |= idled && anim == 1;
		}
		Assert.True(idled && walkedAgain);

		// A single hit counted on the gun alerts the walker within 0.6 seconds.
		gun.NoofBulletsHit = 1;
		Host.Run(0.6f);
		Assert.True(walker.AnimalAlerted);
		Vector3 start = walker.transform.position;
		Host.Run(1f);
		Assert.Equal(2, walker.DeerAnimControler.GetInteger("CurrentAnim"));
		// Running at RunSpeed 6, the walker closes 6 units on the goal in one second, checked to
		// one decimal place.
		Assert.Equal(6f, Vector3.Distance(goal.transform.position, start) - Vector3.Distance(goal.transform.position, walker.transform.position), 1);
	}

	/// <summary>
	/// Begins a touch at the screen point the host gives for the texture.
	/// </summary>
	static void TouchOn(GUITexture button)
	{
		Host.Touch(new Touch { position = Host.ScreenPoint(button.gameObject), phase = TouchPhase.Began });
	}

	[Fact]
	public void TutorialGoesFromNextThroughZoomAndShootToTheResults()
	{
		Host.Open("IntroLevel");
		GunHanddle hands = Player();
		GameObject gun = hands.GetComponentInChildren<Gun>().gameObject;
		GameObject gazelle = Animal("Gazelle", new Vector3(0, 0, 20));
		IntroScript intro = Script<IntroScript>();
		intro.gunHanddle = hands;
		intro.Gun = gun;
		intro.Hands.AddComponent<SkinnedMeshRenderer>();
		intro.SliderBtn.pixelInset = new Rect(0, 0, 126, 34);
		// At start the gun is hidden and Next is the button shown.
		Host.Frame();
		Assert.False(gun.activeSelf);
		Assert.True(intro.NextBtn.enabled);

		// The zoom button does nothing before Next is pressed; the slider stays off.
		TouchOn(intro.ZoomBtn);
		Assert.False(intro.SliderBtn.enabled);
		TouchOn(intro.NextBtn);
		Assert.True(gun.activeSelf);
		Assert.True(intro.TouchHelp.enabled);
		Assert.False(intro.NextBtn.enabled);
		// After 0.6 s, a tap in the middle of the screen hides the touch help. The zoom button
		// then stays off for about a second.
		Host.Run(0.6f);
		Host.Tap(new Vector2(640, 400));
		Assert.False(intro.TouchHelp.enabled);
		Assert.False(intro.ZoomBtn.enabled);
		Host.Run(1.1f);
		Assert.True(intro.ZoomBtn.enabled);

		// Zoom, slider and shoot unlock one after another, and the shot kills the gazelle 20 units
		// ahead.
		TouchOn(intro.ZoomBtn);
		Assert.True(gun.GetComponent<Gun>().Zooming);
		Assert.True(intro.SliderBtn.enabled);
		TouchOn(intro.SliderBtn);
		Assert.True(intro.ShootBtn.enabled);
		TouchOn(intro.ShootBtn);
		Assert.True(gazelle.GetComponent<mysc.Status>().AnimalisDead);
		Transform view = hands.GetComponentInChildren<Camera>().transform;
		// A 60-pixel sideways drag turns the view 6°.
		Host.Touch(new Touch { position = new Vector2(700, 400), deltaPosition = new Vector2(60, 0), phase = TouchPhase.Moved });
		Assert.Equal(6f, Quaternion.Angle(Quaternion.identity, view.rotation), 3);
		// The results level loads between 3.9 and 4.1 seconds after the kill.
		Host.Run(3.9f);
		Assert.Equal("IntroLevel", Level);
		Host.Run(0.2f);
		Assert.Equal("LevelCompleteBefore", Level);
	}
}
