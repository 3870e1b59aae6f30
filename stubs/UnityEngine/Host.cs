// The host's loop, which is no Unity API: it stands in for the engine's player loop. It calls the
// scripts' messages (Awake, OnEnable, OnDisable, Start, FixedUpdate, Update, OnGUI), Invokes and
// coroutines, destroys objects, loads scenes, and lets a host or a test run frames and reset the world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal sealed class Pending
		{
			internal readonly MonoBehaviour target;
			internal readonly string method;
			internal readonly float due;

			internal Pending (MonoBehaviour target, string method, float due)
			{
				this.target = target;
				this.method = method;
				this.due = due;
			}
		}

		sealed class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal float until;
			internal int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Pending> invokes = new List<Pending> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<(Object target, float due)> doomed = new List<(Object, float)> ();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo> ();
		static int frameCount;
		static bool building;
		internal static string sceneToLoad;

		/// <summary>Real seconds that one frame lasts.</summary>
		public static float Step = 0.02f;
		/// <summary>Every line that Debug.Log and print wrote.</summary>
		public static readonly List<string> Log = new List<string> ();
		/// <summary>Every exception that a script threw.</summary>
		public static readonly List<Exception> Errors = new List<Exception> ();
		/// <summary>The last address that Application.OpenURL was asked to open.</summary>
		public static string OpenedUrl;
		/// <summary>What the player types into a GUILayout.TextField, and the GUILayout.Button pressed, this frame.</summary>
		public static string Typed, Click;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static IEnumerable<GameObject> Objects { get { return objects; } }

		public static void Press (KeyCode key) { keys.Add (key); }

		public static void Axis (string name, float value) { axes [name] = value; }

		/// <summary>Takes an object and its children out of the scene: it runs nothing until Instantiate copies it.</summary>
		public static GameObject Prefab (GameObject go)
		{
			foreach (var g in Tree (go))
				objects.Remove (g);
			return go;
		}

		/// <summary>Loads a scene at once, as the engine does at the end of a frame.</summary>
		public static void Load (string scene)
		{
			sceneToLoad = scene;
			EndOfFrame ();
		}

		public static void Run (float seconds)
		{
			for (int n = (int)Math.Round (seconds / Step); n > 0; n--)
				Frame ();
		}

		public static void Frame ()
		{
			frameCount++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live;
			while ((live = Live ().Where (b => !b.started).ToList ()).Count > 0)
				foreach (var b in live)
					if (b.live && !b.started) {
						b.started = true;
						Call (b, "Start", null);
					}
			if (Time.timeScale > 0f)
				Each ("FixedUpdate");
			Each ("Update");
			foreach (var p in invokes.Where (p => p.due <= Time.time).OrderBy (p => p.due).ToList ())
				if (invokes.Remove (p) && !p.target.destroyed)
					Call (p.target, p.method, null);
			foreach (var r in routines.ToList ())
				if (r.frame < frameCount && Time.time >= r.until && routines.Contains (r))
					Advance (r);
			Each ("OnGUI");
			Typed = Click = null;
			keys.Clear ();
			EndOfFrame ();
		}

		/// <summary>Empties the scene and clears prefs, time, input and logs, as a new launch of the game.</summary>
		public static void Reset ()
		{
			foreach (var g in objects.ToList ())
				Gone (g);
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			doomed.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			keys.Clear ();
			axes.Clear ();
			Log.Clear ();
			Errors.Clear ();
			OpenedUrl = Typed = Click = sceneToLoad = null;
			Application.loadedLevelName = null;
		}

		static IEnumerable<MonoBehaviour> Live () { return objects.SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.live).ToList (); }

		static void Each (string message)
		{
			foreach (var b in Live ())
				if (b.live && b.started)
					Call (b, message, null);
		}

		static void EndOfFrame ()
		{
			foreach (var d in doomed.Where (d => d.due <= Time.time).ToList ()) {
				doomed.Remove (d);
				if (d.target is GameObject g) {
					g.transform.parent?.children.Remove (g.transform);
					Gone (g);
				} else if (!d.target.destroyed) {
					var c = (Component)d.target;
					c.gameObject.components.Remove (c);
					Drop (c);
				}
			}
			if (sceneToLoad == null)
				return;
			string scene = sceneToLoad;
			sceneToLoad = null;
			foreach (var g in objects.Where (g => !g.transform.root.gameObject.kept).ToList ())
				Gone (g);
			Application.loadedLevelName = scene;
			building = true;
			try {
				SceneManagement.SceneManager.Loaded (scene);
			} finally {
				building = false;
			}
			foreach (var g in objects.ToList ())
				Refresh (g);
		}

		static void Gone (GameObject g)
		{
			foreach (var t in Tree (g)) {
				t.destroyed = true;
				objects.Remove (t);
				foreach (var c in t.components)
					Drop (c);
			}
		}

		static void Drop (Component c)
		{
			c.destroyed = true;
			invokes.RemoveAll (p => p.target == c);
			routines.RemoveAll (r => r.owner == c);
		}

		static IEnumerable<GameObject> Tree (GameObject go)
		{
			yield return go;
			foreach (var child in go.transform.children.ToList ())
				foreach (var g in Tree (child.gameObject))
					yield return g;
		}

		// Sends Awake, OnEnable and OnDisable to the scripts of an object and its children whose state changed.
		internal static void Refresh (GameObject go)
		{
			if (building || go.destroyed)
				return;
			foreach (var g in Tree (go))
				foreach (var b in g.components.OfType<MonoBehaviour> ().ToList ()) {
					bool active = g.activeInHierarchy && objects.Contains (g);
					if (!active)
						routines.RemoveAll (r => r.owner == b);
					if (active && !b.awoken) {
						b.awoken = true;
						Call (b, "Awake", null);
					}
					bool live = active && b.awoken && b.enabled && !b.destroyed;
					if (live != b.live) {
						b.live = live;
						Call (b, live ? "OnEnable" : "OnDisable", null);
					}
				}
		}

		internal static void Destroy (Object target, float delay)
		{
			if (!(target is null))
				doomed.Add ((target, Time.time + delay));
		}

		// Calls a script's method by name, public or private, with the argument if it takes one.
		internal static object Call (MonoBehaviour b, string name, object arg)
		{
			var key = (b.GetType (), name, arg == null);
			if (!methods.TryGetValue (key, out var m))
				for (Type t = b.GetType (); t != null && m == null; t = t.BaseType)
					methods [key] = m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where (x => x.Name == name && x.GetParameters ().Length <= 1)
						.OrderBy (x => x.GetParameters ().Length == (arg == null ? 0 : 1) ? 0 : 1).FirstOrDefault ();
			if (m == null)
				return null;
			try {
				return m.Invoke (b, m.GetParameters ().Length == 0 ? null : new [] { arg });
			} catch (TargetInvocationException e) {
				Fail (e.InnerException);
				return null;
			}
		}

		internal static Coroutine Start (MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Advance (r);
			return new Coroutine ();
		}

		// As in Unity, a script's exception is reported and the frame goes on.
		static void Fail (Exception e)
		{
			Errors.Add (e);
			Console.WriteLine ("Exception: " + e);
		}

		static void Advance (Routine r)
		{
			bool more = false;
			try {
				more = r.steps.MoveNext ();
			} catch (Exception e) {
				Fail (e);
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			r.frame = frameCount;
			r.until = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
		}

		// Copies an object, its children and its components' fields; references inside the copied tree point at the copies.
		internal static Object Clone (Object original, Vector3? position, Quaternion? rotation)
		{
			var source = (original as Component)?.gameObject ?? (GameObject)original;
			var map = new Dictionary<Object, Object> ();
			bool was = building;
			building = true;
			var copy = Copy (source, null, map);
			foreach (var pair in map.Where (p => p.Key is Component && !(p.Key is Transform)))
				for (Type t = pair.Key.GetType (); t != typeof (MonoBehaviour) && t != typeof (Behaviour) && t != typeof (Component); t = t.BaseType)
					foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue (pair.Value, Remap (f.GetValue (pair.Key), map));
			if (position.HasValue) {
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			building = was;
			Refresh (copy);
			return original is Component ? map [original] : copy;
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject (source.name + "(Clone)") { tag = source.tag, active = source.active };
			map [source] = g;
			map [source.transform] = g.transform;
			foreach (var c in source.components.Skip (1)) {
				var made = g.Attach ((Component)Activator.CreateInstance (c.GetType (), true));
				if (c is Behaviour b)
					((Behaviour)made).enabled = b.enabled;
				map [c] = made;
			}
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			foreach (var child in source.transform.children)
				Copy (child.gameObject, g.transform, map);
			return g;
		}

		static object Remap (object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue (o, out var to))
				return to;
			if (value is Array a && typeof (Object).IsAssignableFrom (a.GetType ().GetElementType ())) {
				var copy = (Array)a.Clone ();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue (Remap (copy.GetValue (i), map), i);
				return copy;
			}
			return value;
		}
	}
}
