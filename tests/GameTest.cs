using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins from a reset host and builds the objects its level would hold with the game's
/// own scripts; a script that throws fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
	static int slot;

	protected GameTest()
	{
		Host.Echo = false;
		Host.Reset();
		UnityEngine.Random.InitState(7);
		AdManager.PopOpened = false;
		LoadingNew1.LevelToLoad = null;
		Loading.LevelToLoad = null;
		LevelSelection.CurrentCount = 0;
		LevelSelection.ToWhichStatePlayerMovedFromLevelSel = null;
		Mode1LevelSelection.ToWhichStatePlayerMovedFrmLvlSel = null;
		HuntFactors.ScoreToAdd = 0;
		EnergyCalculator.CountDownTimer = null;
	}

	public void Dispose() { Assert.Empty(Host.Exceptions); }

	protected static string Level { get { return Application.loadedLevelName; } }

	protected static int Int(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>Saves key, value pairs: ints and strings.</summary>
	protected static void Set(params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2)
		{
			if (pairs[i + 1] is string) PlayerPrefs.SetString((string)pairs[i], (string)pairs[i + 1]);
			else PlayerPrefs.SetInt((string)pairs[i], (int)pairs[i + 1]);
		}
	}

	protected static bool Logged(string text) { return Host.Log.Exists(l => l.Contains(text)); }

	protected static int Loads(string level) { return Host.Log.FindAll(l => l == "Loaded level " + level).Count; }

	/// <summary>The persistent manager that the first level holds.</summary>
	protected static AdManager Ads() { return new GameObject("AdManager").AddComponent<AdManager>(); }

	protected static Camera Cam()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 0, -10);
		Camera cam = go.AddComponent<Camera>();
		cam.orthographic = true;
		return cam;
	}

	/// <summary>A button that the scripts find by name through a 2D raycast.</summary>
	protected static GameObject Button(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	protected static GameObject[] Objects(string name, int count)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++) all[i] = new GameObject(name + i);
		return all;
	}

	/// <summary>A script on an object with an AudioSource, its scene fields filled.</summary>
	protected static T Script<T>(string name = null) where T : MonoBehaviour
	{
		GameObject go = new GameObject(name ?? typeof(T).Name);
		go.AddComponent<AudioSource>();
		T script = go.AddComponent<T>();
		Fill(script);
		return script;
	}

	/// <summary>
	/// Gives each empty scene field of the script an object of that name, with the engine component
	/// the field holds. Each sits apart from the others, so a tap on one reaches it alone.
	/// </summary>
	protected static void Fill(object script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (f.GetValue(script) != null || (!f.IsPublic && !f.IsDefined(typeof(SerializeField)))) continue;
			Type t = f.FieldType;
			if (t != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly)) continue;
			GameObject go = new GameObject(f.Name);
			go.transform.position = new Vector3(2 + 2 * slot++ % 400, 0, 0);
			f.SetValue(script, t == typeof(GameObject) ? (object)go : go.AddComponent(t));
		}
	}
}
