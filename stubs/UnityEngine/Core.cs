// Stand-in for Unity's static services (Time, PlayerPrefs in memory, Application, Debug, Input,
// SceneManager) and for the components that src/ only switches or reads: they keep state, with no
// rendering, physics, sound or animation playback.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled seconds since the game started.</summary>
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) { return values.TryGetValue (key, out var v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static float GetFloat (string key) { return values.TryGetValue (key, out var v) && v is float f ? f : 0f; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (string name) { Host.sceneToLoad = name; }

		// There is no browser here: the address is logged and kept for the host.
		public static void OpenURL (string url)
		{
			Host.OpenedUrl = url;
			Debug.Log ("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			string line = message?.ToString () ?? "Null";
			Host.Log.Add (line);
			Console.WriteLine (line);
		}
	}

	public enum KeyCode
	{
		None = 0,
		C = 99,
		X = 120,
		Z = 122
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Host.keys.Contains (key); }
		public static float GetAxis (string axisName) { return Host.axes.TryGetValue (axisName, out var v) ? v : 0f; }
	}

	public class Animator : Behaviour
	{
		string state = "";

		public void Play (string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo (state); }
	}

	public struct AnimatorStateInfo
	{
		readonly string state;

		internal AnimatorStateInfo (string state) { this.state = state; }

		public bool IsName (string name) { return state == name; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezePosition = 14,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true, isKinematic, freezeRotation;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		public void AddForce (float x, float y, float z, ForceMode mode) { velocity = velocity + new Vector3 (x, y, z); }
	}

	public class Collider : Behaviour
	{
	}

	public class CapsuleCollider : Collider
	{
	}

	/// <summary>What the host hands to OnCollisionEnter: the object that was hit.</summary>
	public class Collision
	{
		public Collision (GameObject other) { gameObject = other; }

		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class ParticleSystem : Component
	{
	}

	public class Texture2D : Object
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; }
		public int height { get; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture }; }
	}

	/// <summary>Reads a local file or a file:// address (relative ones from the program's folder) as a PNG picture; there is no network here, so any other address ends in an error.</summary>
	public class WWW
	{
		public WWW (string url)
		{
			string path = url != null && url.StartsWith ("file://") ? url.Substring (7) : url;
			if (string.IsNullOrEmpty (path) || path.Contains ("://")) {
				error = "no network here: " + url;
				return;
			}
			path = Path.Combine (AppContext.BaseDirectory, path);
			if (!File.Exists (path)) {
				error = "not found: " + url;
				return;
			}
			byte [] png = File.ReadAllBytes (path);
			if (png.Length < 24) {
				error = "not a picture: " + url;
				return;
			}
			texture = new Texture2D (png [16] << 24 | png [17] << 16 | png [18] << 8 | png [19], png [20] << 24 | png [21] << 16 | png [22] << 8 | png [23]);
		}

		public string error { get; }
		public Texture2D texture { get; }
	}

	/// <summary>Immediate-mode GUI, fed by the host: a TextField returns what Host.Typed holds, a Button is pressed when Host.Click names it.</summary>
	public static class GUILayout
	{
		public static void Space (float pixels) { }
		public static void Label (string text) { }
		public static string TextField (string text) { return Host.Typed ?? text; }
		public static bool Button (string text) { return Host.Click == text; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.AI
{
	public class NavMeshObstacle : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		/// <summary>Raised when a scene has loaded: the host builds that scene's objects here, since no scene files exist.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static void LoadScene (string sceneName) { Application.LoadLevel (sceneName); }

		public static Scene GetActiveScene () { return new Scene { name = Application.loadedLevelName }; }

		internal static void Loaded (string name) { sceneLoaded?.Invoke (new Scene { name = name }, LoadSceneMode.Single); }
	}
}
