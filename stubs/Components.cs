// Stand-in for the Unity engine: the built-in components that the game's scripts use (GUI elements,
// camera, renderers, sound, animation, physics in 2D and 3D, navigation, UI text). Nothing is drawn
// or played; each keeps the state the scripts set and read, and physics and navigation move objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>The transform's position is in viewport units, the inset in pixels.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;

		/// <summary>The enabled camera of an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Host.objects)
				{
					if (g.tag != "MainCamera" || !g.activeInHierarchy) continue;
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		static float Aspect { get { return Screen.width / (float)Screen.height; } }
		float TanHalfFov { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f); } }

		public Ray ScreenPointToRay(Vector3 pos)
		{
			float nx = pos.x / Screen.width * 2f - 1f, ny = pos.y / Screen.height * 2f - 1f;
			if (orthographic)
			{
				Vector3 offset = new Vector3(nx * orthographicSize * Aspect, ny * orthographicSize, nearClipPlane);
				return new Ray(transform.position + transform.rotation * offset, transform.forward);
			}
			Vector3 dir = transform.rotation * new Vector3(nx * TanHalfFov * Aspect, ny * TanHalfFov, 1f);
			return new Ray(transform.position + dir * nearClipPlane, dir);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float nx, ny;
			if (orthographic) { nx = local.x / (orthographicSize * Aspect); ny = local.y / orthographicSize; }
			else { nx = local.x / (local.z * TanHalfFov * Aspect); ny = local.y / (local.z * TanHalfFov); }
			return new Vector3((nx + 1f) / 2f * Screen.width, (ny + 1f) / 2f * Screen.height, local.z);
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		/// <summary>Takes the size from PNG data; nothing is drawn. False for anything that is not a PNG.</summary>
		public bool LoadImage(byte[] data)
		{
			byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
			if (data == null || data.Length < 24) return false;
			for (int i = 0; i < signature.Length; i++) if (data[i] != signature[i]) return false;
			width = BigEndian(data, 16);
			height = BigEndian(data, 20);
			return true;
		}

		static int BigEndian(byte[] d, int at) { return d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3]; }
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Behaviour
	{
		Material shared;
		/// <summary>
		/// Unity's material getter gives this renderer its own copy of the shared material on first
		/// use; this stub gives back the same material every time, so a change made through it
		/// reaches every renderer that shares it.
		/// </summary>
		public Material material { get { return shared ?? (shared = new Material()); } set { shared = value; } }
	}

	public class SkinnedMeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { }
	public class MeshRenderer : Renderer { }

	public class AudioClip : Object { }

	/// <summary>Plays nothing; each one-shot is written to the log.</summary>
	public class AudioSource : Behaviour
	{
		public float pitch = 1f;

		public void PlayOneShot(AudioClip clip) { Debug.Log("AudioSource.PlayOneShot: " + (clip ? clip.name : "null")); }
	}

	public struct AnimatorStateInfo { }

	/// <summary>Keeps its parameters; plays nothing.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public float speed = 1f;

		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { int v; return integers.TryGetValue(name, out v) ? v : 0; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
		/// <summary>
		/// Unity gives a fixed hash for each name; .NET string hashing can differ between runs.
		/// </summary>
		public static int StringToHash(string name) { return name.GetHashCode(); }
	}

	/// <summary>AddForce changes the velocity, and the velocity the position, each frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;

		public void AddForce(Vector3 force) { velocity += force / mass * Time.deltaTime; }
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box: the position plus center, size times scale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The box ignores the transform's rotation, unlike Unity, where a BoxCollider turns with
		/// its object.
		/// </summary>
		internal Vector3 Min { get { return transform.position + center - Extent; } }
		internal Vector3 Max { get { return transform.position + center + Extent; } }

		Vector3 Extent
		{
			get { Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2f; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); }
		}
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled BoxCollider of an active object that the ray meets; as in Unity, a box
		/// that the ray starts inside is passed.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			foreach (BoxCollider box in Host.Live<BoxCollider>())
			{
				float d;
				if (!Meets(ray, box.Min, box.Max, out d) || d > best) continue;
				best = d;
				hitInfo = new RaycastHit { collider = box, distance = d, point = ray.origin + ray.direction * d };
			}
			return hitInfo.collider != null;
		}

		static bool Meets(Ray ray, Vector3 min, Vector3 max, out float distance)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0f; return false; }
					continue;
				}
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			distance = near;
			return near >= 0f && near <= far;
		}

		static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static void Reset() { touching.Clear(); }

		/// <summary>Moves rigidbodies, then calls OnTriggerEnter or OnCollisionEnter on pairs that begin to overlap.</summary>
		internal static void Step()
		{
			// No gravity is applied here, unlike Unity, where a Rigidbody falls by default.
			foreach (Rigidbody body in Host.Live<Rigidbody>()) body.transform.position += body.velocity * Time.deltaTime;
			List<BoxCollider> boxes = Host.Live<BoxCollider>();
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
					now.Add(pair);
					if (!touching.Contains(pair)) Enter(a, b);
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		static void Enter(Collider a, Collider b)
		{
			// Unity sends trigger messages only when one of the two objects has a Rigidbody; this
			// stub sends them without one.
			if (a.isTrigger || b.isTrigger)
			{
				SendTo(a.gameObject, "OnTriggerEnter", b);
				SendTo(b.gameObject, "OnTriggerEnter", a);
			}
			else if (a.GetComponentInParent<Rigidbody>() != null || b.GetComponentInParent<Rigidbody>() != null)
			{
				SendTo(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
				SendTo(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
			}
		}

		static void SendTo(GameObject go, string message, object argument)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null && !m.destroyed) m.Send(message, argument);
			}
		}
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		/// <summary>The nearest (lowest z) enabled BoxCollider2D of an active object whose rectangle holds the origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			// The direction is never read: only boxes that hold the origin count. Unity casts
			// along the direction and takes the nearest hit on that path.
			BoxCollider2D best = null;
			foreach (BoxCollider2D box in Host.Live<BoxCollider2D>())
			{
				Vector3 p = box.transform.position, s = box.transform.lossyScale;
				float hw = Math.Abs(box.size.x * s.x) / 2f, hh = Math.Abs(box.size.y * s.y) / 2f;
				if (Math.Abs(origin.x - p.x) > hw || Math.Abs(origin.y - p.y) > hh) continue;
				if (best == null || p.z < best.transform.position.z) best = box;
			}
			return new RaycastHit2D { collider = best };
		}
	}
}

namespace UnityEngine.AI
{
	/// <summary>Moves its transform straight toward the destination at speed while enabled.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 destination;
		bool moving;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			moving = true;
			return true;
		}

		internal void Tick()
		{
			// The agent goes in a straight line and ignores any navigation mesh, unlike Unity,
			// which follows a path over the mesh.
			if (moving && isActiveAndEnabled)
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class InputField : Behaviour { }
}
