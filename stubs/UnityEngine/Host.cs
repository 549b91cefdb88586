// Stand-in for Unity's player loop and services (Time, Input, GUI, Screen, Debug, Resources,
// PlayerPrefs, Application): Host runs the frames, clicks and keys that Unity's player would.
// Unity itself is not rebuilt: there is no rendering, physics or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<Object> doomed = new List<Object> ();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode> ();
		internal static float[] click;
		static List<Routine> routines = new List<Routine> ();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		/// <summary>One frame: Start, Update, coroutines, LateUpdate, OnGUI, then the frame's destroys.</summary>
		public static void Frame (float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Pass ("Start");
			Pass ("Update");
			foreach (Routine r in routines.ToArray ()) {
				r.wait -= Time.deltaTime;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy || (r.wait <= 0 && !Step (r)))
					routines.Remove (r);
			}
			Pass ("LateUpdate");
			Pass ("OnGUI");
			foreach (Object o in doomed)
				DestroyNow (o);
			doomed.Clear ();
			keysUp.Clear ();
			click = null;
		}

		/// <summary>During the next frame's OnGUI, the GUI.Button whose Rect holds (x, y) returns true.</summary>
		public static void Click (float x, float y)
		{
			click = new float[] { x, y };
		}

		/// <summary>Input.GetKeyUp is true for the key during the next frame.</summary>
		public static void ReleaseKey (KeyCode key)
		{
			keysUp.Add (key);
		}

		/// <summary>An empty scene, time scale 1 and no saved prefs.</summary>
		public static void Reset ()
		{
			scene.Clear ();
			doomed.Clear ();
			routines.Clear ();
			keysUp.Clear ();
			click = null;
			Time.timeScale = 1f;
			Time.time = 0f;
			PlayerPrefs.saved.Clear ();
		}

		/// <summary>Start runs once, before a behaviour's first Update; the others only after it.</summary>
		static void Pass (string method)
		{
			foreach (MonoBehaviour b in scene.ToArray ().SelectMany (go => go.components.ToArray ()).OfType<MonoBehaviour> ())
				if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy && b.started == (method != "Start")) {
					b.started = true;
					Call (b, method);
				}
		}

		/// <summary>Awake runs once, when the object is first active with the component on it.</summary>
		internal static void Awake (GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToArray ())
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			foreach (Transform child in go.transform.children.ToArray ())
				Awake (child.gameObject);
		}

		/// <summary>Calls a public or private method by name, as Unity's messages do.</summary>
		internal static object Call (Object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return m == null ? null : m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Step (r))
				routines.Add (r);
		}

		static bool Step (Routine r)
		{
			if (!r.body.MoveNext ())
				return false;
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
			return true;
		}

		internal static void DestroyNow (Object o)
		{
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go == null) {
				Component c = o as Component;
				if (c != null)
					c.gameObject.components.Remove (c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray ())
				DestroyNow (child.gameObject);
			go.transform.parent = null;
			scene.Remove (go);
			foreach (Component c in go.components)
				c.destroyed = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale = 1f;
		internal static float time;
	}

	public enum KeyCode
	{
		A,
		S
	}

	public static class Input
	{
		public static bool GetKeyUp (KeyCode key)
		{
			return Host.keysUp.Contains (key);
		}
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
	}

	public static class GUI
	{
		public static bool Button (Rect position, string text)
		{
			return Host.click != null && position.Contains (Host.click[0], Host.click[1]);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>Reads the files under Resources/ in the build output; null when none matches.</summary>
	public static class Resources
	{
		public static Object Load (string path)
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			if (File.Exists (file + ".prefab"))
				return new GameObject (Path.GetFileName (path), false);
			if (File.Exists (file + ".png"))
				return new Texture2D { name = Path.GetFileName (path) };
			return null;
		}
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> saved = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return saved.TryGetValue (key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object value;
			return saved.TryGetValue (key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			saved[key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>Every root object goes but those that DontDestroyOnLoad keeps.</summary>
		public static void LoadLevel (string name)
		{
			foreach (GameObject go in Host.scene.Where (go => go.transform.parent == null && !go.kept).ToArray ())
				Host.DestroyNow (go);
			loadedLevelName = name;
		}
	}
}
