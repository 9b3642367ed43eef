// Part of a stand-in for the Unity engine (not Unity itself): the loop, messages and the engine's static services.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		static readonly Queue<Vector2> clicks = new Queue<Vector2>();
		static int frames;
		static readonly Dictionary<(System.Type, string), MethodInfo[]> cache = new Dictionary<(System.Type, string), MethodInfo[]>();

		public static void Reset(int width, int height) {
			objects.Clear();
			clicks.Clear();
			Screen.width = width;
			Screen.height = height;
			Screen.orientation = ScreenOrientation.AutoRotation;
			Time.time = frames = 0;
			Resources.loaded.Clear();
			GUI.drawn.Clear();
			GUI.skin = null;
			GUI.ResetClip();
			Application.openedURLs.Clear();
			Event.current = new Event { type = EventType.Repaint };
		}

		// Awake on every MonoBehaviour of active objects, then Start on the enabled ones.
		public static void Load() {
			Each("Awake", false);
			Each("Start", true);
		}

		// A click at a GUI point (top-left origin), for the next frame.
		public static void Click(float x, float y) => clicks.Enqueue(new Vector2(x, y));

		public static void Frame() {
			// Time moves a fixed 0.02 seconds a frame in this stub, unlike Unity, where it follows
			// the clock.
			Time.time = ++frames * 0.02f;
			Each("Update", true);
			if (clicks.Count > 0) {
				Event.current = new Event { type = EventType.MouseUp, mousePosition = clicks.Dequeue() };
				Each("OnGUI", true);
			}
			GUI.drawn.Clear();
			Event.current = new Event { type = EventType.Repaint };
			Each("OnGUI", true);
		}

		static void Each(string message, bool enabledOnly) {
			foreach (var g in objects.ToArray())
				foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) {
					if (!g.activeSelf || enabledOnly && !b.enabled) continue;
					var m = Pick(b.GetType(), message, false, null);
					if (m == null) continue;
					GUI.ResetClip();
					m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
		}

		// Instance methods of that name, the most derived declarations first (scripts' classes only).
		static MethodInfo Pick(System.Type t, string name, bool withValue, object value) {
			if (!cache.TryGetValue((t, name), out var all)) {
				var l = new List<MethodInfo>();
				for (var x = t; x != null && x != typeof(MonoBehaviour); x = x.BaseType)
					l.AddRange(x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && !m.IsGenericMethodDefinition));
				cache[(t, name)] = all = l.ToArray();
			}
			if (withValue)
				foreach (var m in all) {
					var p = m.GetParameters();
					if (p.Length == 1 && (value == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(value))) return m;
				}
			return all.FirstOrDefault(m => m.GetParameters().Length == 0);
		}

		internal static void Send(GameObject g, string name, bool withValue, object value, SendMessageOptions options) {
			bool received = false;
			foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) {
				var m = Pick(b.GetType(), name, withValue, value);
				if (m == null) continue;
				received = true;
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new System.MissingMethodException("SendMessage " + name + " has no receiver on " + g.name);
		}
	}

	public static class Resources {
		internal static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		// What was registered under path, else missing art: a blank Texture2D named path (the same one each time).
		public static Object Load(string path) {
			// Unity gives null for a path it cannot find, but this stub never returns null.
			if (!loaded.TryGetValue(path, out var o)) loaded[path] = o = new Texture2D { name = path };
			return o;
		}
		public static void Register(string path, Object obj) => loaded[path] = obj;
	}

	public static class Screen {
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.AutoRotation;
	}

	public static class Application {
		public static List<string> openedURLs = new List<string>();
		/// <summary>
		/// These are fixed values in this stub, unlike Unity, which reports the running platform
		/// and the device's language.
		/// </summary>
		public static bool isEditor => false;
		public static SystemLanguage systemLanguage => SystemLanguage.English;
		/// <summary>
		/// The address is only recorded here, while Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) => openedURLs.Add(url);
	}

	public static class Input {
		/// <summary>
		/// These are always false and zero in this stub, unlike Unity, which reads the real mouse.
		/// </summary>
		public static bool GetMouseButtonUp(int button) => false;
		public static Vector3 mousePosition => Vector3.zero;
	}

	public static class Time {
		public static float time { get; internal set; }
	}

	public static class Random {
		static readonly System.Random rng = new System.Random();
		// Upper bound excluded.
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
	}

	public static class Debug {
		public static void Log(object message) => System.Console.Error.WriteLine(message);
	}
}
