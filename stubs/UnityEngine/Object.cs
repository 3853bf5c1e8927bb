// A plain stand-in for the Unity engine, not Unity itself: its objects and components, only as far as
// the game's scripts and the example host use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Copies a GameObject, with its components, into the scene: active and named "name(Clone)".
		/// </summary>
		public static Object Instantiate(Object original) {
			var o = (GameObject)original;
			var g = new GameObject(o.name + "(Clone)");
			g.transform.position = o.transform.position;
			foreach (var c in o.components.Where(c => !(c is Transform))) {
				var copy = (Component)c.MemberwiseClone();
				copy.gameObject = g;
				g.components.Add(copy);
			}
			return g;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag;

		/// <summary>A new object is part of the scene being played.</summary>
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform>();
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		string path => (transform.parent == null ? "" : transform.parent.gameObject.path) + "/" + name;

		/// <summary>Deactivating an object ends the coroutines of every script under it.</summary>
		public void SetActive(bool value) {
			active = value;
			if (!value) Engine.Stop();
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>The first active object with that name, or at that path when it begins with "/".</summary>
		public static GameObject Find(string name) =>
			Engine.scene.FirstOrDefault(g => g.activeInHierarchy && (name.StartsWith("/") ? g.path == name : g.path.EndsWith("/" + name)));

		public static GameObject FindGameObjectWithTag(string tag) =>
			Engine.scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) => Engine.Start(this, routine, false);

		/// <summary>Calls the method after time seconds of game time, then every repeatRate seconds.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.Start(this, Engine.Repeat(this, methodName, time, repeatRate), true);

		public static void print(object message) => Console.WriteLine(message);
	}

	public class Collider : Component {
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class GUITexture : Behaviour {
	}

	public class AudioClip : Object {
	}

	/// <summary>Plays a clip by writing its name to the console, unless the listener is muted.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public void Play() => PlayOneShot(clip);
		public void Play(ulong delay) => Play();

		public void PlayOneShot(AudioClip clip) {
			if (AudioListener.volume > 0) Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
	}
}
