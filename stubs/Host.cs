// Stand-in for the Unity engine: the host's side, for the start and the tests only. It keeps the
// objects, runs the frame loop (Start, FixedUpdate, physics, Update, Invoke, navigation, OnGUI, end of
// frame destroys and level loads), gives input, builds levels by name and keeps the log.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, repeat;
			public long order;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static string pendingLevel;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static long invokeCount;

		/// <summary>Every line that Debug.Log, LogError and print wrote.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Exceptions that scripts threw; as in Unity, each is logged and the frame goes on.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		/// <summary>Whether the log is also written to the console.</summary>
		public static bool Echo = true;
		/// <summary>Unscaled seconds a frame.</summary>
		public static float Step = 0.02f;
		/// <summary>What the ads stand-in answers for a shown video.</summary>
		public static ShowResult AdResult;
		internal static bool storePaid;

		/// <summary>Empties the world and the input; preferences are read again from the file, if one is given.</summary>
		public static void Reset(string prefsPath = null)
		{
			foreach (GameObject g in objects.ToArray()) MarkDestroyed(g);
			objects.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			builders.Clear();
			pendingLevel = null;
			Log.Clear();
			Exceptions.Clear();
			Physics.Reset();
			PlayerPrefs.Load(prefsPath);
			Time.time = Time.timeSinceLevelLoad = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			SetScreen(1280, 800);
			Input.mousePosition = Vector3.zero;
			Input.down = Input.up = false;
			Input.key = KeyCode.None;
			Input.touches = new Touch[0];
			Input.inputString = "";
			Input.scroll = 0f;
			Application.loadedLevelName = "";
			Advertisement.isInitialized = false;
			AdResult = ShowResult.Finished;
			storePaid = false;
		}

		/// <summary>For a test only: the store answers paid from now on.</summary>
		public static void SetStorePaid(bool paid) { storePaid = paid; }

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		/// <summary>What the engine does on loading a level of that name: builds its objects.</summary>
		public static void OnLevel(string level, Action build) { builders[level] = build; }

		/// <summary>Opens a level now, as the engine opens the first one.</summary>
		public static void Open(string level) { Load(level); }

		/// <summary>Saves the preferences, as Unity does when the application quits.</summary>
		public static void Quit() { PlayerPrefs.Save(); }

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			StartNew();
			if (Time.deltaTime > 0f)
			{
				Each("FixedUpdate");
				Physics.Step();
			}
			StartNew();
			Each("Update");
			RunInvokes();
			foreach (AI.NavMeshAgent agent in Live<AI.NavMeshAgent>()) agent.Tick();
			Each("OnGUI");
			EndOfFrame();
		}

		/// <summary>Runs frames for that many unscaled seconds.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / Step);
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void MouseDown(Vector2 position)
		{
			Input.mousePosition = position;
			Input.down = true;
			Frame();
			Input.down = false;
		}

		public static void MouseMove(Vector2 position)
		{
			Input.mousePosition = position;
			Frame();
		}

		public static void MouseUp(Vector2 position)
		{
			Input.mousePosition = position;
			Input.up = true;
			Frame();
			Input.up = false;
		}

		public static void Tap(Vector2 position) { MouseDown(position); MouseUp(position); }

		/// <summary>A tap on an object: the middle of its GUITexture, or its place seen by the main camera.</summary>
		public static void Tap(GameObject target) { Tap(ScreenPoint(target)); }

		public static Vector2 ScreenPoint(GameObject target)
		{
			GUITexture texture = target.GetComponent<GUITexture>();
			if (texture != null) return texture.GetScreenRect().center;
			return Camera.main.WorldToScreenPoint(target.transform.position);
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
			Input.key = KeyCode.None;
		}

		/// <summary>Touches for one frame; the first also acts as the mouse, as on a device.</summary>
		public static void Touch(params Touch[] touches)
		{
			Input.touches = touches;
			if (touches.Length > 0)
			{
				Input.mousePosition = touches[0].position;
				Input.down = touches[0].phase == TouchPhase.Began;
				Input.up = touches[0].phase == TouchPhase.Ended;
			}
			Frame();
			Input.touches = new Touch[0];
			Input.down = Input.up = false;
		}

		public static void Type(string text)
		{
			Input.inputString = text;
			Frame();
			Input.inputString = "";
		}

		public static void Scroll(float amount)
		{
			Input.scroll = amount;
			Frame();
			Input.scroll = 0f;
		}

		internal static void Write(string line)
		{
			Log.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		internal static void Fail(Exception e)
		{
			Exceptions.Add(e);
			Debug.LogError(e);
		}

		/// <summary>The components of active objects, enabled ones only where they can be switched off.</summary>
		internal static List<T> Live<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject g in objects.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					T t = c as T;
					Behaviour b = c as Behaviour;
					if (t != null && !t.destroyed && (b == null || b.enabled)) found.Add(t);
				}
			}
			return found;
		}

		static void StartNew()
		{
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
			{
				if (b.started || !b.isActiveAndEnabled) continue;
				b.started = true;
				b.Send("Start");
			}
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.started && b.isActiveAndEnabled) b.Send(message);
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, due = Time.time + delay, repeat = repeat, order = invokeCount++ });
		}

		static void RunInvokes()
		{
			while (true)
			{
				invokes.RemoveAll(i => i.target.destroyed);
				Invocation next = invokes.Where(i => i.due <= Time.time + 1e-5f).OrderBy(i => i.due).ThenBy(i => i.order).FirstOrDefault();
				if (next == null) return;
				if (next.repeat > 0f) { next.due += next.repeat; next.order = invokeCount++; }
				else invokes.Remove(next);
				next.target.Send(next.method);
			}
		}

		static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
			{
				if (d.Value > Time.time + 1e-5f) continue;
				destroyQueue.Remove(d);
				DestroyNow(d.Key);
			}
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			Load(level);
		}

		static void Load(string level)
		{
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.persistent) DestroyNow(g);
			Application.loadedLevelName = level;
			Time.timeSinceLevelLoad = 0f;
			Write("Loaded level " + level);
			Action build;
			if (builders.TryGetValue(level, out build)) build();
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				Behaviour b = c as Behaviour;
				if (b != null && c.gameObject.activeInHierarchy) b.ActivationChanged(false);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.activeInHierarchy) go.ActivationChanged(false);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}
	}
}
