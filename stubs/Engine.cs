// Not part of Unity: the stand-in engine's entry for the example host and the tests. It holds the
// loaded scene, loads levels through the host's build list and scene builder, and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>Scene names by build index, and the host's builder that makes a scene's objects.</summary>
		public static string[] buildList;
		public static Action<int> sceneBuilder;
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static double time;
		internal static bool loading;
		internal static int pendingLevel = -1;
		internal static List<(GameObject, double)> timedDestroys = new List<(GameObject, double)>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>The loaded scene's live objects.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		/// <summary>An object outside the scene, as a prefab is.</summary>
		public static GameObject Prefab(string name) {
			var prefab = new GameObject(name) { inScene = false };
			objects.Remove(prefab);
			return prefab;
		}

		/// <summary>Loads a scene at once; false for a name that is not in the build list.</summary>
		public static bool Load(string name) {
			int index = Array.IndexOf(buildList, name);
			if (index >= 0)
				Load(index);
			return index >= 0;
		}
		public static void Load(int index) {
			foreach (var o in objects.ToList())
				Remove(o);
			timedDestroys.Clear();
			touching.Clear();
			pendingLevel = -1;
			quit = false;
			Application.loadedLevel = index;
			loading = true;
			sceneBuilder(index);
			loading = false;
			StartAll();
		}

		/// <summary>Runs one frame of 1/50 s, with a key held or the left button pressed at a screen point.</summary>
		public static void Frame(string key = null, Vector3? click = null) {
			Input.key = key;
			Input.mouseDown = click != null;
			if (click != null)
				Input.mousePosition = click.Value;
			double dt = 0.02 * Time.timeScale;
			time += dt;
			StartAll();
			Physics.Step((float)dt);
			CallAll("Update");
			foreach (var b in Shown<MonoBehaviour>())
				foreach (var r in b.routines.ToList())
					if (r.wake <= time + 1e-6 && b.routines.Contains(r))
						b.Step(r);
			CallAll("LateUpdate");
			foreach (var (o, at) in timedDestroys.ToList())
				if (at <= time + 1e-6) {
					timedDestroys.Remove((o, at));
					Remove(o);
				}
			Input.key = null;
			Input.mouseDown = false;
			if (pendingLevel >= 0 && !quit)
				Load(pendingLevel);
		}

		static void Remove(GameObject o) {
			o.destroyed = true;
			objects.Remove(o);
			foreach (var b in o.GetComponents<MonoBehaviour>())
				b.routines.Clear();
		}
		/// <summary>The components of type T on the scene's shown objects.</summary>
		internal static T[] Shown<T>() {
			return objects.Where(o => o.active).SelectMany(o => o.GetComponents<T>()).ToArray();
		}
		static void CallAll(string method) {
			foreach (var b in Shown<MonoBehaviour>())
				if (!b.gameObject.destroyed)
					Call(b, method);
		}
		// Awake, then Start, once each, for scripts on shown objects.
		static void StartAll() {
			foreach (var b in Shown<MonoBehaviour>())
				Awake(b);
			foreach (var b in Shown<MonoBehaviour>())
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
		}
		internal static void Awake(MonoBehaviour b) {
			if (b.awoken)
				return;
			b.awoken = true;
			Call(b, "Awake");
		}
		/// <summary>Calls a script's method by name; as in Unity, an exception is logged and the frame goes on.</summary>
		internal static void Call(Component c, string method, object arg = null) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}
	}
}
