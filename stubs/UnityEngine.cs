// Stand-in for the Unity engine: only the members that src/ uses, with no renderer and no physics.
// What a player would see is printed instead. Engine.Step plays one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static bool operator == (Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals (object o) => o is Vector3 v && this == v;
		public override int GetHashCode () => 0;
		float magnitude => (float) Math.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? new Vector3 (x / magnitude, y / magnitude, z / magnitude) : new Vector3 ();
		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 MoveTowards (Vector3 from, Vector3 to, float step) {
			Vector3 d = to - from;
			float m = d.magnitude;
			return m <= step || m == 0 ? to : new Vector3 (from.x + d.x / m * step, from.y + d.y / m * step, from.z + d.z / m * step);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		// Turns +z to face the direction: a yaw about y, then a pitch about x; a zero vector gives no turn.
		public static Quaternion LookRotation (Vector3 forward) {
			if (forward == new Vector3 ()) return new Quaternion (0, 0, 0, 1);
			double yaw = Math.Atan2 (forward.x, forward.z) / 2, pitch = -Math.Asin (forward.normalized.y) / 2;
			return new Quaternion ((float) (Math.Cos (yaw) * Math.Sin (pitch)), (float) (Math.Sin (yaw) * Math.Cos (pitch)),
				(float) (-Math.Sin (yaw) * Math.Sin (pitch)), (float) (Math.Cos (yaw) * Math.Cos (pitch)));
		}
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0, 1);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -t : t, u = 1 - t;
			var q = new Quaternion (u * a.x + s * b.x, u * a.y + s * b.y, u * a.z + s * b.z, u * a.w + s * b.w);
			float m = (float) Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / m, q.y / m, q.z / m, q.w / m);
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = new Quaternion (0, 0, 0, 1);
	}

	public class GameObject {
		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();
		public GameObject (string name) { this.name = name; }
		public void SetActive (bool value) {
			if (value != activeSelf) Debug.Log (name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			if (c is MonoBehaviour b) Engine.behaviours.Add (b);
			return c;
		}
		// As the engine's physics delivers OnTriggerEnter and OnCollisionEnter.
		public void SendMessage (string method, object value) {
			foreach (var c in components.ToArray ()) Engine.Call (c, method, value);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {
		public void Invoke (string method, float time) => Engine.At (time, () => Engine.Call (this, method));
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) Engine.At ((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine (routine));
		}
		public static void print (object message) => Debug.Log (message);
	}

	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }
	public class AudioClip { }
	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public static class Time { public static float deltaTime, timeScale = 1; }
	public static class AudioListener { public static float volume = 1; }
	public static class Debug { public static void Log (object message) => Console.WriteLine ($"{Engine.time,7:0.00}s  {message}"); }

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) => values[key] = value;
		public static int GetInt (string key) => values.TryGetValue (key, out int v) ? v : 0;
		public static void Save () { }
	}

	public static class Application {
		public static void LoadLevel (int level) => SceneManagement.SceneManager.LoadScene (level);
	}

	// The engine's frame: time moves on by seconds x Time.timeScale, each shown object's behaviours get Start
	// once and then Update, and the Invokes and coroutine resumes that have come due run in time order.
	public static class Engine {
		public static float time;
		public static int level;
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static List<Tuple<float, Action>> pending = new List<Tuple<float, Action>> ();

		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (var b in behaviours.ToArray ())
				if (b.gameObject.activeSelf && behaviours.Contains (b)) {
					if (started.Add (b)) Call (b, "Start");
					Call (b, "Update");
				}
			for (var d = pending.MinBy (p => p.Item1); d != null && d.Item1 <= time; d = pending.MinBy (p => p.Item1)) {
				pending.Remove (d);
				d.Item2 ();
			}
		}

		internal static void At (float delay, Action run) => pending.Add (Tuple.Create (time + delay, run));

		// Found by name, private ones included, as the engine finds them.
		internal static void Call (object o, string method, params object[] args) {
			var m = o.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke (o, m.GetParameters ().Length == 0 ? null : args);
		}

		// Ends the playing scene: no more Updates or pending calls from it.
		internal static void Load (int n) {
			level = n;
			behaviours.Clear ();
			started.Clear ();
			pending.Clear ();
			Debug.Log ("level " + n + " loaded");
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager { public static void LoadScene (int level) => Engine.Load (level); }
}

namespace UnityEngine.UI {
	public class Text { public string text; }
}
