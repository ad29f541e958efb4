// A stand-in for the game engine, which can't be had here: the frame loop, scene loading, time,
// input, and the log into which sounds, scene loads, opened addresses and quit are written, there
// being no speaker, store or phone. The host (the example and the tests) drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		public static readonly List<string> Log = new List<string>();
		public static int Scene = -1;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static int pending = -1;
		static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		public static void Register(int scene, Action build) { scenes[scene] = build; }

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		// Destroys every object not kept by DontDestroyOnLoad, then builds the scene; its objects
		// get Awake and OnEnable once the builder has returned.
		public static void Load(int scene) {
			foreach (GameObject o in objects.ToArray())
				if (!o.kept)
					Object.Destroy(o);
			Scene = scene;
			Log.Add("scene " + scene);
			building = true;
			scenes[scene]();
			building = false;
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour m && !m.awoken)
						Wake(m);
		}

		// One frame: Start where it is due, Update on every active object, then the coroutines and a
		// scene load asked for during the frame.
		public static void Frame(float seconds, bool back, params Touch[] touches) {
			Input.touches = touches;
			Input.back = back;
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour m)
						all.Add(m);
			foreach (MonoBehaviour m in all)
				if (!m.started && m.gameObject.activeInHierarchy) {
					m.started = true;
					if (Send(m, "Start") is IEnumerator body) {
						Routine r = new Routine { owner = m, body = body };
						routines.Add(r);
						Step(r);
					}
				}
			foreach (MonoBehaviour m in all)
				if (m.started && m.gameObject.activeInHierarchy)
					Send(m, "Update");
			routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
			foreach (Routine r in routines.ToArray())
				if ((r.wait -= Time.deltaTime) <= 0)
					Step(r);
			if (pending >= 0) {
				int scene = pending;
				pending = -1;
				Load(scene);
			}
		}

		// Clears every object, kept ones too, the log and the time scale, so that a test starts afresh.
		public static void Reset() {
			foreach (GameObject o in objects.ToArray())
				Object.Destroy(o);
			routines.Clear();
			Log.Clear();
			pending = -1;
			Time.timeScale = 1;
		}

		static void Step(Routine r) {
			if (r.body.MoveNext())
				r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0;
			else
				routines.Remove(r);
		}

		internal static void Wake(MonoBehaviour m) {
			if (m == null || !m.gameObject.activeInHierarchy)
				return;
			if (!m.awoken) {
				m.awoken = true;
				Send(m, "Awake");
			}
			Send(m, "OnEnable");
		}

		static object Send(MonoBehaviour m, string message) {
			MethodInfo method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : method.Invoke(m, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float deltaTime, timeScale = 1;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug {
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application {
		public static void LoadLevel(int index) { Engine.pending = index; }
		public static void OpenURL(string url) { Engine.Log.Add("open " + url); }
		public static void Quit() { Engine.Log.Add("quit"); }
	}

	// Kept as key=value lines in a small text file whose path the host sets.
	public static class PlayerPrefs {

		public static string FilePath = "prefs.txt";

		public static int GetInt(string key) {
			foreach (string line in Lines())
				if (line.StartsWith(key + "="))
					return int.Parse(line.Substring(key.Length + 1));
			return 0;
		}

		public static void SetInt(string key, int value) {
			List<string> lines = Lines();
			lines.RemoveAll(line => line.StartsWith(key + "="));
			lines.Add(key + "=" + value);
			File.WriteAllLines(FilePath, lines);
		}

		static List<string> Lines() { return File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath)) : new List<string>(); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// What the host set for the current frame, standing in for the touch screen and the Back key.
	public static class Input {
		internal static Touch[] touches = new Touch[0];
		internal static bool back;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return back; }
	}
}
