/*
 * Feeds mouse and touch input and elapsed time to scripts that move views, cameras and props, then
 * checks the resulting transforms against per-pixel factors, speeds and limits. It also checks
 * that the store picks a single panel and starts its tween late, a falling shell's sound and
 * effect, and a button press check that logs only inside the button.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Drag views, camera and world motion, the store panel, shells and the button check.</summary>
public class MotionTests : GameTest
{
	/// <summary>
	/// Builds a drag view of type T and sets its public MinValue and MaxValue by reflection. The
	/// tests pass 10 and -10, or 1 and -1, in that order.
	/// </summary>
	static T Slider<T>(float min, float max) where T : MonoBehaviour
	{
		T view = new GameObject(typeof(T).Name).AddComponent<T>();
		typeof(T).GetField("MinValue").SetValue(view, min);
		typeof(T).GetField("MaxValue").SetValue(view, max);
		return view;
	}

	/// <summary>
	/// Presses and moves without releasing, so the release can be checked on its own.
	/// </summary>
	static void Drag(Vector2 from, Vector2 to)
	{
		Host.MouseDown(from);
		Host.MouseMove(to);
	}

	[Fact]
	public void DragViewsMoveByTheirFactorsGlideAndStayInLimits()
	{
		Set("Gun1Buyed", 1);
		Move strip = Slider<Move>(10, -10);
		// A drag at y = 700 leaves the strip where it is; the same drag at y = 100 moves it.
		Drag(new Vector2(100, 700), new Vector2(200, 700));
		Host.MouseUp(new Vector2(200, 700));
		Assert.Equal(0f, strip.transform.position.x);
		// 100 pixels move the strip 1.5 units, or 0.015 per pixel. Releasing then glides it a
		// further 1.425 units.
		Drag(new Vector2(100, 100), new Vector2(200, 100));
		Assert.Equal(1.5f, strip.transform.position.x, 4);
		Host.MouseUp(new Vector2(200, 100));
		Assert.Equal(1.5f + 1.425f, strip.transform.position.x, 4);
		// A 1400-pixel drag would be 21 units at that rate, but the position stops at 10.
		Drag(new Vector2(100, 100), new Vector2(1500, 100));
		Assert.Equal(10f, strip.transform.position.x);
		Host.MouseUp(new Vector2(1500, 100));
		Object.Destroy(strip.gameObject);

		Move1 list = Slider<Move1>(10, -10);
		MoveStore store = Slider<MoveStore>(10, -10);
		store.SpeedMoveX = 0.002f;
		// The same 100-pixel leftward drag moves the list 0.1 units (0.001 per pixel). It moves
		// the store 0.2, which is its SpeedMoveX of 0.002 times 100.
		Drag(new Vector2(300, 700), new Vector2(200, 700));
		Assert.Equal(-0.1f, list.transform.position.x, 4);
		Assert.Equal(-0.2f, store.transform.position.x, 4);
		Host.MouseUp(new Vector2(200, 700));
		Object.Destroy(list.gameObject);
		Object.Destroy(store.gameObject);

		Movey column = Slider<Movey>(1, -1);
		// 10 pixels up move the column 0.2 (0.02 per pixel). A total of 210 pixels would give 4.2,
		// but the column is held at 1.
		Drag(new Vector2(100, 300), new Vector2(100, 310));
		Assert.Equal(0.2f, column.transform.position.y, 4);
		Host.MouseMove(new Vector2(100, 500));
		Assert.Equal(1f, column.transform.position.y);
		Host.MouseUp(new Vector2(100, 500));
		Object.Destroy(column.gameObject);

		IMageMoving image = new GameObject("Image").AddComponent<IMageMoving>();
		image.transform.position = new Vector3(-5, 5, 0);
		// A 100-pixel touch move shifts the image 1.5 units to the right. A further 200 pixels
		// adds only 0.925.
		Host.Touch(new Touch { position = new Vector2(100, 100), phase = TouchPhase.Began });
		Host.Touch(new Touch { position = new Vector2(200, 100), phase = TouchPhase.Moved });
		Assert.Equal(new Vector3(-3.5f, 5, 0), image.transform.position);
		Host.Touch(new Touch { position = new Vector2(400, 100), phase = TouchPhase.Moved });
		Assert.Equal(-2.575f, image.transform.position.x);

		PinchZoom pinch = new GameObject("Picture").AddComponent<PinchZoom>();
		// Two fingers 200 pixels apart, spreading by 20, give scale 3. Fingers 400 apart,
		// spreading by 200, give scale 8. The z scale stays 1 in both cases.
		Host.Touch(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(-10, 0), phase = TouchPhase.Moved },
			new Touch { position = new Vector2(300, 100), deltaPosition = new Vector2(10, 0), phase = TouchPhase.Moved });
		Assert.Equal(new Vector3(3, 3, 1), pinch.transform.localScale);
		Host.Touch(new Touch { position = new Vector2(0, 100), deltaPosition = new Vector2(-100, 0), phase = TouchPhase.Moved },
			new Touch { position = new Vector2(400, 100), deltaPosition = new Vector2(100, 0), phase = TouchPhase.Moved });
		Assert.Equal(new Vector3(8, 8, 1), pinch.transform.localScale);

		// Left alone, the preview turns 10° per second about y. After a 320-pixel rightward drag
		// and a second of running, its y angle lies between 180 and 359, and it keeps turning
		// after release.
		RotateGun preview = new GameObject("Preview").AddComponent<RotateGun>();
		preview.RotatingGun = new GameObject("Gun");
		Host.Run(1f);
		Assert.Equal(10f, preview.RotatingGun.transform.rotation.eulerAngles.y, 2);
		Host.MouseDown(new Vector2(640, 400));
		Host.MouseMove(new Vector2(960, 400));
		Host.Run(1f);
		Assert.True(preview.Scroller);
		Assert.InRange(preview.RotatingGun.transform.rotation.eulerAngles.y, 180f, 359f);
		Host.MouseUp(new Vector2(960, 400));
		Quaternion released = preview.RotatingGun.transform.rotation;
		Host.Frame();
		Assert.NotEqual(released, preview.RotatingGun.transform.rotation);
	}

	[Fact]
	public void CameraAndWorldMoveAsTheirCommentsSay()
	{
		Cam();
		// Only two of the three points are children of the path. Index 0 is the origin, which the
		// fly camera's visits must still include.
		GameObject path = new GameObject("Path");
		Vector3[] points = { Vector3.zero, new Vector3(0, 0, 30), new Vector3(30, 0, 30) };
		for (int i = 1; i < 3; i++)
		{
			GameObject point = new GameObject("Point" + i);
			point.transform.position = points[i];
			point.transform.SetParent(path.transform);
		}
		path.AddComponent<WaypointCam>();
		FlyCam fly = new GameObject("Fly").AddComponent<FlyCam>();
		// The fly camera starts 10 units behind the origin.
		fly.transform.position = new Vector3(0, 0, -10);
		fly.rotateSpeed = 20;
		fly.magnitudeMax = 3;

		lookanimal looker = new GameObject("Looker").AddComponent<lookanimal>();
		looker.Animal = new GameObject("Animal");
		looker.Animal.transform.position = new Vector3(0, 0, 100);
		vehicleMove jeep = new GameObject("Jeep").AddComponent<vehicleMove>();
		jeep.MoveSpeed = 5;
		RotatewindMill mill = new GameObject("Mill").AddComponent<RotatewindMill>();
		MakeSpriteToViewCam sprite = new GameObject("Sprite").AddComponent<MakeSpriteToViewCam>();
		GameObject pushed = new GameObject("Pushed");
		pushed.AddComponent<Rigidbody>();
		pushed.AddComponent<NavMeshtest>();
		GameObject backdrop = new GameObject("Backdrop");
		backdrop.transform.localScale = new Vector3(2, 1, 1);
		backdrop.AddComponent<UIScale>();
		GameObject bar = new GameObject("Bar");
		bar.SetActive(false);
		UiAdjust adjust = bar.AddComponent<UiAdjust>();
		// The buttons and offset are set while the bar is inactive, so activating it runs the
		// layout with them in place.
		adjust.Buttons = Objects("Btn", 4);
		adjust.NoOfButtons = 4;
		adjust.OffseValue = 0.1f;
		bar.SetActive(true);

		// After one second the looker has moved 3 units in x while facing the animal, the jeep at
		// speed 5 is at z = 4, and the mill has turned 0.5° about z.
		Host.Run(1f);
		Assert.Equal(3f, looker.transform.position.x, 2);
		Assert.Equal(0f, Vector3.Distance(looker.transform.forward, (looker.Animal.transform.position - looker.transform.position).normalized), 1);
		Assert.Equal(4f, jeep.transform.position.z, 2);
		Assert.Equal(0.5f, mill.transform.rotation.eulerAngles.z, 2);
		// The sprite faces -z, with its up vector pointing down.
		Assert.Equal(new Vector3(0, 0, -1), sprite.transform.forward);
		Assert.True(sprite.transform.up.y < -0.99f);
		Assert.True(pushed.transform.position.z > 40f);
		// The backdrop's 2 by 1 scale becomes 1.5625 by 0.78125, which keeps its 2:1 ratio. The
		// four buttons end 4 units apart, starting from -7.2.
		Assert.Equal(new Vector3(1.5625f, 0.78125f, 1), backdrop.transform.localScale);
		Assert.Equal(new[] { -7.2f, -3.2f, 0.8f, 4.8f }, System.Array.ConvertAll(adjust.Buttons, b => (float)System.Math.Round(b.transform.position.x, 4)));

		List<int> reached = new List<int>();
		// Records each point index the fly camera comes within 3 units of, skipping repeats, until
		// four visits or 1000 frames. The order must be 0, 1, 2 and back to 0.
		for (int frame = 0; frame < 1000 && reached.Count < 4; frame++)
		{
			Host.Frame();
			for (int i = 0; i < 3; i++)
				if (Vector3.Distance(fly.transform.position, points[i]) < 3 && (reached.Count == 0 || reached[reached.Count - 1] != i)) reached.Add(i);
		}
		Assert.Equal(new[] { 0, 1, 2, 0 }, reached);
	}

	[Fact]
	public void StorePanelShowsOnePanelAndStartsItsTweenLater()
	{
		// The panels are set while the holder is inactive, so activating it runs the checker on a
		// full array.
		GameObject holder = new GameObject("Store");
		holder.SetActive(false);
		StoreChecker checker = holder.AddComponent<StoreChecker>();
		checker.Panels = new ScaleObj[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject panel = new GameObject("Panel" + i);
			checker.Panels[i] = panel.AddComponent<ScaleObj>();
			checker.Panels[i].enabled = false;
			panel.AddComponent<iTween>().enabled = false;
		}
		holder.SetActive(true);
		// Exactly one panel is enabled. Its tween is still off at 0.5 s and on by 0.7 s.
		ScaleObj shown = System.Array.Find(checker.Panels, p => p.enabled);
		Assert.Single(System.Array.FindAll(checker.Panels, p => p.enabled));
		Host.Run(0.5f);
		Assert.False(shown.GetComponent<iTween>().enabled);
		Host.Run(0.2f);
		Assert.True(shown.GetComponent<iTween>().enabled);
		// Deactivating the holder switches off both the shown panel and its tween.
		holder.SetActive(false);
		Assert.False(shown.enabled);
		Assert.False(shown.GetComponent<iTween>().enabled);

		// With no tweens, the checker still switches the panel off. An exception here would fail
		// the test when it is disposed.
		foreach (ScaleObj panel in checker.Panels) UnityEngine.Object.DestroyImmediate(panel.GetComponent<iTween>());
		holder.SetActive(true);
		shown = System.Array.Find(checker.Panels, p => p.enabled);
		holder.SetActive(false);
		Assert.False(shown.enabled);
	}

	[Fact]
	public void ShellDropPlaysASoundAndLeavesAnEffectForThreeSeconds()
	{
		// The spark is a template; a landing leaves a clone named Spark(Clone).
		GameObject spark = new GameObject("Spark");
		GameObject ground = new GameObject("Ground");
		ground.AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);
		GameObject shell = new GameObject("Shell");
		shell.transform.position = new Vector3(0, 3, 0);
		ShellDrop drop = shell.AddComponent<ShellDrop>();
		drop.Sounds = new[] { new AudioClip { name = "clink" }, new AudioClip { name = "clank" } };
		drop.ParticleHit = spark;
		shell.AddComponent<BoxCollider>();
		shell.AddComponent<Rigidbody>().velocity = new Vector3(0, -10, 0);
		// At time scale 0.2 the pitch is 0.5; at 0.8 it equals the scale.
		Time.timeScale = 0.2f;
		Host.Frame();
		Assert.Equal(0.5f, shell.GetComponent<AudioSource>().pitch);
		Time.timeScale = 0.8f;
		Host.Frame();
		Assert.Equal(0.8f, shell.GetComponent<AudioSource>().pitch);
		// No sound plays while the shell is falling. At normal speed it lands within 0.2 s and
		// plays one of the two clips.
		Assert.False(Logged("AudioSource.PlayOneShot"));
		Time.timeScale = 1f;
		Host.Run(0.2f);
		Assert.True(Logged("AudioSource.PlayOneShot: cl"));
		Assert.NotNull(GameObject.Find("Spark(Clone)"));
		// The clone is gone after 3 s, while the template stays.
		Host.Run(3f);
		Assert.Null(GameObject.Find("Spark(Clone)"));
		Assert.NotNull(GameObject.Find("Spark"));
	}

	[Fact]
	public void ButtonCheckLogsOnlyForAPressInside()
	{
		Testing check = new GameObject("Check").AddComponent<Testing>();
		check.ClaimBtn = new GameObject("ClaimBtn").AddComponent<GUITexture>();
		check.ClaimBtn.transform.position = new Vector3(0.5f, 0.5f, 0);
		check.ClaimBtn.pixelInset = new Rect(0, 0, 100, 50);
		// The button has a 100 by 50 pixel inset. A press at x = 600 misses it, and one at x = 680
		// lands on it. Only the second press writes the check's log line, and only once.
		Host.Tap(new Vector2(600, 420));
		Assert.False(Logged("fljhblfj"));
		Host.Tap(new Vector2(680, 420));
		Assert.Single(Host.Log.FindAll(l => l == "fljhblfj"));
	}
}
