// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only the members that src/ calls. Host.cs runs their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object compares equal to null and tests false.
		public static bool operator == (Object a, Object b)
		{
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone == bGone : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return o != null; }

		public static Object Instantiate (Object original) { return Host.Clone (original, null, null); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Host.Clone (original, position, rotation); }

		public static void Destroy (Object obj, float t = 0f) { Host.Destroy (obj, t); }

		public static void DontDestroyOnLoad (Object target) { ((target as Component)?.gameObject ?? (GameObject)target).kept = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, kept;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name)
		{
			this.name = name;
			Attach (new Transform ());
			Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			Host.Refresh (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var c = Attach (new T ());
			Host.Refresh (this);
			return c;
		}

		internal T Attach<T> (T c) where T : Component
		{
			c.owner = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (var c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default (T);
		}

		public Component GetComponent (string type) { return components.FirstOrDefault (c => c.GetType ().Name == type && !c.destroyed); }

		// Calls the method on every script of an active object, public or not, as Unity does.
		public void SendMessage (string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			// A message that no script has a method for is dropped silently in this stub, unlike
			// Unity, which logs an error by default.
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
				Host.Call (b, methodName, value);
		}

		/// <summary>
		/// Only an exact name matches in this stub, unlike Unity, where a name containing slashes
		/// is read as a path through the hierarchy.
		/// </summary>
		public static GameObject Find (string name) { return Host.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy); }

		/// <summary>
		/// Any tag with no active match gives null in this stub, even one never defined, unlike
		/// Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) { return Host.objects.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T> () { return owner.GetComponent<T> (); }
		public Component GetComponent (string type) { return owner.GetComponent (type); }
		public void SendMessage (string methodName, object value = null) { owner.SendMessage (methodName, value); }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				Host.Refresh (owner);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		public void Invoke (string methodName, float time) { Host.invokes.Add (new Host.Pending (this, methodName, Time.time + time)); }

		public void CancelInvoke () { Host.invokes.RemoveAll (p => p.target == this); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.Start (this, routine); }

		public Coroutine StartCoroutine (string methodName) { return StartCoroutine ((IEnumerator)Host.Call (this, methodName, null)); }

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Setting the parent keeps the world position and rotation, as Unity does.
		public Transform parent
		{
			get { return up; }
			set {
				Vector3 pos = position;
				Quaternion rot = rotation;
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
				position = pos;
				rotation = rot;
				Host.Refresh (gameObject);
			}
		}

		public Vector3 position
		{
			get { return up is null ? localPosition : up.position + up.rotation * localPosition; }
			set { localPosition = up is null ? value : Quaternion.Inverse (up.rotation) * (value - up.position); }
		}

		public Quaternion rotation
		{
			get { return up is null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up is null ? value : Quaternion.Inverse (up.rotation) * value; }
		}

		// In degrees, 0 to 360, for the rotation order of Quaternion.Euler (z, then x, then y).
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = rotation;
				float x = MathF.Asin (Math.Clamp (2f * (q.w * q.x - q.y * q.z), -1f, 1f));
				float y = MathF.Atan2 (2f * (q.w * q.y + q.x * q.z), 1f - 2f * (q.x * q.x + q.y * q.y));
				float z = MathF.Atan2 (2f * (q.w * q.z + q.x * q.y), 1f - 2f * (q.x * q.x + q.z * q.z));
				return new Vector3 ((x * Mathf.Rad2Deg + 360f) % 360f, (y * Mathf.Rad2Deg + 360f) % 360f, (z * Mathf.Rad2Deg + 360f) % 360f);
			}
		}

		public Transform root { get { return up is null ? this : up.root; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException in this stub, unlike
		/// Unity, which throws a UnityException.
		/// </summary>
		public Transform GetChild (int index) { return children [index]; }

		public void LookAt (Transform target) { LookAt (target.position); }

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude > 0f)
				rotation = Quaternion.LookRotation (dir);
		}

		public void Rotate (Vector3 eulers) { localRotation = localRotation * Quaternion.Euler (eulers); }

		public void Rotate (float xAngle, float yAngle, float zAngle) { Rotate (new Vector3 (xAngle, yAngle, zAngle)); }

		[Obsolete ("use RotateAround(point, axis, angle)")]
		public void RotateAround (Vector3 axis, float angle) { rotation = Quaternion.AngleAxis (angle * Mathf.Rad2Deg, axis) * rotation; }
	}

	/// <summary>
	/// Yielding this from a coroutine waits only one frame in this stub, unlike Unity, where it
	/// waits until the started coroutine ends.
	/// </summary>
	public sealed class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}
