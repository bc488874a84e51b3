// Stand-in for the Unity engine's player loop, scenes, physics, input and platform services; no renderer, sound or screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static string nextLevel;

		public static void Load(string name) {
			foreach (GameObject g in objects.ToArray()) if (!g.transform.root.gameObject.kept) Kill(g);
			Application.loadedLevelName = name;
			Console.WriteLine("scene loaded: " + name);
			scenes[name]();
			foreach (GameObject g in objects.ToArray()) Awaken(g);
		}

		public static void Step() {
			foreach (MonoBehaviour b in Live()) {
				if (!b.started) {
					b.started = true;
					Send(b, "Start");
				}
			}
			if (Time.timeScale > 0) Call("FixedUpdate");
			Call("Update");
			Call("LateUpdate");
			Physics.Trigger();
			doomed.ForEach(Kill);
			doomed.Clear();
			Input.keys.Clear();
			if (nextLevel != null) {
				string name = nextLevel;
				nextLevel = null;
				Load(name);
			}
		}

		internal static void Awaken(GameObject g) {
			if (!g.activeInHierarchy) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray()) {
				if (!b.awoken) {
					b.awoken = true;
					Send(b, "Awake");
					if (b.enabled) Send(b, "OnEnable");
				}
			}
			foreach (Transform t in g.transform.children.ToArray()) Awaken(t.gameObject);
		}

		static void Kill(GameObject g) {
			if (g.destroyed) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>()) if (b.awoken && b.enabled) Send(b, "OnDisable");
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			objects.Remove(g);
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			foreach (Transform t in g.transform.children.ToArray()) Kill(t.gameObject);
		}

		internal static IEnumerable<T> OnActiveObjects<T>() {
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());
		}

		static List<MonoBehaviour> Live() {
			return OnActiveObjects<MonoBehaviour>().Where(b => b.awoken && b.enabled).ToList();
		}

		static void Call(string message) {
			foreach (MonoBehaviour b in Live()) Send(b, message);
		}

		internal static void Send(MonoBehaviour b, string message, params object[] args) {
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public static class Physics {
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Live() {
			return Engine.OnActiveObjects<Collider>().Where(c => c.enabled).ToList();
		}

		/// <summary>
		/// Tests axis-aligned boxes from position and size only, ignoring rotation and scale, and
		/// sends only OnTriggerEnter, unlike Unity, which also sends OnTriggerStay and
		/// OnTriggerExit.
		/// </summary>
		internal static void Trigger() {
			List<Collider> all = Live();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++) {
				for (int j = i + 1; j < all.Count; j++) {
					Vector3 d = all[i].transform.position - all[j].transform.position, s = all[i].size + all[j].size;
					if (Math.Abs(d.x) * 2 < s.x && Math.Abs(d.y) * 2 < s.y && Math.Abs(d.z) * 2 < s.z) now.Add((all[i], all[j]));
				}
			}
			foreach ((Collider a, Collider b) in now.Except(touching).ToList()) {
				Enter(a, b);
				Enter(b, a);
			}
			touching = now;
		}

		static void Enter(Collider self, Collider other) {
			foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToArray()) {
				if (b.awoken && b.enabled) Engine.Send(b, "OnTriggerEnter", other);
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Live()) {
				Vector3 low = c.transform.position - c.size / 2, high = c.transform.position + c.size / 2;
				float near = 0, far = best;
				for (int a = 0; a < 3; a++) {
					float o = ray.origin[a], d = ray.direction[a];
					if (d == 0) {
						if (o < low[a] || o > high[a]) near = float.MaxValue;
						continue;
					}
					near = Math.Max(near, Math.Min((low[a] - o) / d, (high[a] - o) / d));
					far = Math.Min(far, Math.Max((low[a] - o) / d, (high[a] - o) / d));
				}
				if (near <= far && near < best) {
					best = near;
					hit.collider = c;
					hit.point = ray.origin + ray.direction * near;
				}
			}
			return hit.collider != null;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// A fixed 0.02 seconds per step scaled by timeScale, unlike Unity, where deltaTime is the
		/// measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static HashSet<string> keys = new HashSet<string>();
		public static Touch[] touches = new Touch[0];

		/// <summary>
		/// The button number is ignored, so every button reads the same flag, unlike Unity, which
		/// tracks each button.
		/// </summary>
		public static bool GetMouseButton(int button) {
			return mouseDown;
		}

		public static bool GetKeyDown(string key) {
			return keys.Contains(key);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			Engine.nextLevel = name;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open url: " + url);
		}

		/// <summary>
		/// Writes an empty file, unlike Unity, which saves an image of the screen.
		/// </summary>
		public static void CaptureScreenshot(string filename) {
			File.WriteAllBytes(filename, new byte[0]);
			Console.WriteLine("screenshot: " + filename);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for this run, unlike Unity, which keeps PlayerPrefs between
		/// runs.
		/// </summary>
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key) {
			return values.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Resources {
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Add(string name, Object asset) {
			assets[name] = asset;
			if (asset is GameObject) Engine.objects.RemoveAll(g => g.transform.root == ((GameObject)asset).transform);
		}

		/// <summary>
		/// Ignores the type and throws KeyNotFoundException for an unknown path, unlike Unity,
		/// which returns null.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) {
			return assets[path];
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine("log: " + message);
		}
	}

	public static class Gizmos {
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius) {
		}
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}
}
