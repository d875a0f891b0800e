// Plain stand-in for the Unity engine (UnityEngine), not the engine itself: objects, components,
// scripts and coroutines, transforms, input, PlayerPrefs and level loading, with only the members
// that the game's scripts call and the few that the example host needs. Physics is in Physics.cs,
// the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Clones a GameObject with copies of its components; the clone joins the loaded scene.
		/// </summary>
		public static Object Instantiate(Object original) {
			var source = (GameObject)original;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (var c in source.components)
				clone.Attach(c.Copy());
			return clone;
		}
		/// <summary>
		/// Removes the object at the end of the frame, or after t seconds of scaled time.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) {
			Engine.timedDestroys.Add(((GameObject)obj, Engine.time + t));
		}
		public static Object FindObjectOfType(Type type) {
			return Engine.Shown<Component>().FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, destroyed, inScene = true;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}
		public bool activeSelf { get { return active; } }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActive(bool value) { active = value; }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			return Attach((Component)Activator.CreateInstance(type));
		}
		internal Component Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (inScene && active && !Engine.loading && c is MonoBehaviour b)
				Engine.Awake(b);
			return c;
		}
		/// <summary>
		/// Calls the named method, by name, on every component that has one.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var c in components.ToList())
				Engine.Call(c, methodName, value);
		}
		public static GameObject FindWithTag(string tag) {
			return Engine.Objects.FirstOrDefault(o => o.active && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Camera camera { get { return gameObject.camera; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	/// <summary>
	/// Awake, Start, Update and LateUpdate are called by name by the frame loop in Engine.cs.
	/// </summary>
	public class MonoBehaviour : Component {
		internal bool awoken, started;
		internal List<Routine> routines = new List<Routine>();

		public void StartCoroutine(string methodName) {
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Run(new Routine { name = methodName, steps = (IEnumerator)method.Invoke(this, null) });
		}
		public void StartCoroutine(IEnumerator routine) { Run(new Routine { steps = routine }); }
		public void StopCoroutine(string methodName) { routines.RemoveAll(r => r.name == methodName); }

		// A coroutine runs to its first yield at once.
		void Run(Routine r) {
			routines.Add(r);
			Step(r);
		}
		internal void Step(Routine r) {
			if (!r.steps.MoveNext())
				routines.Remove(r);
			else
				r.wake = Engine.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
		}
		internal override Component Copy() {
			var copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			copy.routines = new List<Routine>();
			return copy;
		}
		internal class Routine {
			public string name;
			public IEnumerator steps;
			public double wake;
		}
	}

	/// <summary>
	/// Waits on scaled time.
	/// </summary>
	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public void Normalize() {
			float m = magnitude;
			this = m > 0 ? this * (1 / m) : zero;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z); }
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion();
	}

	public static class Time {
		public static float timeScale { get; set; } = 1;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class AudioListener {
		public static float volume { get; set; } = 1;
	}

	public class Animator : Component {
		public float speed = 1;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out var value) && value; }
		internal override Component Copy() {
			var copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
			return copy;
		}
	}

	/// <summary>
	/// Art is missing: each path gives a blank placeholder prefab, outside the scene.
	/// </summary>
	public static class Resources {
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();
		public static T Load<T>(string path) where T : Object {
			if (!loaded.ContainsKey(path))
				loaded[path] = Engine.Prefab(path);
			return (T)(Object)loaded[path];
		}
	}

	/// <summary>
	/// Input is set by the host for one frame.
	/// </summary>
	public static class Input {
		internal static string key;
		internal static bool mouseDown;
		public static Vector3 mousePosition { get; internal set; }
		public static bool anyKey { get { return key != null || mouseDown; } }
		public static bool GetKey(string name) { return key == name; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working folder, a key TAB value line each; written on Save and on quit.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;
		static Dictionary<string, int> Prefs {
			get {
				if (prefs == null)
					prefs = !File.Exists(file) ? new Dictionary<string, int>() : File.ReadAllLines(file).Select(l => l.Split('\t'))
						.ToDictionary(p => p[0], p => int.Parse(p[1]));
				return prefs;
			}
		}
		public static int GetInt(string key) { return Prefs.TryGetValue(key, out var value) ? value : 0; }
		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void DeleteAll() { Prefs.Clear(); }
		public static void Save() { File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + p.Value)); }
	}

	/// <summary>
	/// Levels load at the end of the frame through the host's build list and scene builder.
	/// </summary>
	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(Engine.buildList, name)); }
		public static void Quit() {
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}
}
