// A plain stand-in for the Unity engine, not Unity itself: its loop, time, input, saved data and level
// loading, only as far as the game's scripts use them, and the calls a host makes in Unity's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The engine's loop. A host registers a builder for each level, loads one and plays it: frames of
	/// 0.02 s real time, messages such as a click (OnMouseDown), triggers, the mouse button and touches.
	/// </summary>
	public static class Engine {
		const float frame = 0.02f; // one frame of real time, and one physics step of game time
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		public static List<GameObject> scene = new List<GameObject>();
		public static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static readonly List<Touch> touches = new List<Touch>(); // touches that begin in the next frame
		public static bool mouse, quit;
		internal static int pending = -1;
		static double clock, physics;
		static readonly List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public bool invoke; // an invoke goes on while its object is inactive
			public double due;
		}

		/// <summary>
		/// Clears the scene (statics stay), builds the level, then sends Awake, OnLevelWasLoaded when a
		/// script asked for the load, and Start.
		/// </summary>
		public static void Load(int level, bool byScript) {
			scene = new List<GameObject>();
			routines.Clear();
			Application.loadedLevel = level;
			levels[level]();
			Each("Awake");
			if (byScript) Each("OnLevelWasLoaded", level);
			Each("Start");
		}

		/// <summary>
		/// Plays frames for the seconds of real time: FixedUpdate for each 0.02 s of scaled time, then
		/// Update, then the coroutines and invokes that are due, then a level load that was asked for.
		/// </summary>
		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / frame); i++) {
				double step = frame * Time.timeScale;
				clock += step;
				physics += step;
				Time.deltaTime = frame;
				for (; physics > frame - 1e-6; physics -= frame) Each("FixedUpdate");
				Time.deltaTime = (float)step;
				Each("Update");
				touches.Clear();
				foreach (var r in routines.Where(r => r.due < clock + 1e-6).ToList())
					if (routines.Remove(r)) Resume(r);
				Flush();
			}
		}

		/// <summary>A host action: the message to the object, then a level load that it asked for.</summary>
		public static void Send(GameObject g, string message) {
			Message(g, message);
			Flush();
		}

		/// <summary>
		/// A host action: a and b touch, and each gets OnTriggerEnter with the other's collider; without
		/// a collider on both, nothing touches.
		/// </summary>
		public static void Trigger(GameObject a, GameObject b) {
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (ca == null || cb == null) return;
			Message(a, "OnTriggerEnter", cb);
			Message(b, "OnTriggerEnter", ca);
			Flush();
		}

		static void Flush() {
			while (pending >= 0) {
				int level = pending;
				pending = -1;
				Load(level, true);
			}
		}

		static void Each(string message, params object[] args) {
			foreach (var g in scene.ToList())
				if (g.activeInHierarchy) Message(g, message, args);
		}

		/// <summary>
		/// Calls the method of that name, public or private, on each script of the object; one that
		/// returns IEnumerator runs as a coroutine.
		/// </summary>
		static void Message(GameObject g, string message, params object[] args) {
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Call(b, message, args);
		}

		static void Call(MonoBehaviour b, string message, params object[] args) {
			var m = b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return;
			var routine = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null) as IEnumerator;
			if (routine != null) b.StartCoroutine(routine);
		}

		internal static IEnumerator Repeat(MonoBehaviour b, string method, float time, float rate) {
			yield return new WaitForSeconds(time);
			while (true) {
				Call(b, method);
				yield return new WaitForSeconds(rate);
			}
		}

		/// <summary>A coroutine runs at once to its first yield; WaitForSeconds resumes it in game time.</summary>
		internal static void Start(MonoBehaviour owner, IEnumerator body, bool invoke) =>
			Resume(new Routine { owner = owner, body = body, invoke = invoke });

		static void Resume(Routine r) {
			if (!r.body.MoveNext() || !r.invoke && !r.owner.gameObject.activeInHierarchy) return;
			var wait = r.body.Current as WaitForSeconds;
			r.due = clock + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		internal static void Stop() => routines.RemoveAll(r => !r.invoke && !r.owner.gameObject.activeInHierarchy);
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel(int index) => Engine.pending = index; // done at the end of the frame or host action
		public static void Quit() => Engine.quit = true;
	}

	public static class Input {
		public static int touchCount => Engine.touches.Count;
		public static Touch GetTouch(int index) => Engine.touches[index];
		public static bool GetMouseButton(int button) => button == 0 && Engine.mouse;
	}

	public struct Touch {
		public TouchPhase phase;
	}

	public enum TouchPhase { Began }

	public static class Random {
		static System.Random random = new System.Random();
		public static int seed { set => random = new System.Random(value); }
		public static int Range(int min, int max) => random.Next(min, max); // max excluded
	}

	public static class Resources {
		/// <summary>
		/// The prefabs are engine assets, not written: a blank placeholder named after the path's last
		/// part, with a collider to be run into, kept out of the scene.
		/// </summary>
		public static Object Load(string path) {
			var g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			g.AddComponent<Collider>();
			Engine.scene.Remove(g);
			return g;
		}
	}

	/// <summary>Saved data, kept in memory for the run.</summary>
	public static class PlayerPrefs {
		public static int GetInt(string key) => Engine.prefs.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => Engine.prefs[key] = value;
		public static bool HasKey(string key) => Engine.prefs.ContainsKey(key);
		public static void DeleteAll() => Engine.prefs.Clear();
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
}
