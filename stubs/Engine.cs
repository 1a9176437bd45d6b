// Stand-in for the Unity engine's scene and player loop: objects, components, behaviours, Invoke,
// scene loading, PlayerPrefs, Time, Input and Debug. Plain code written from the game's calls; no
// rendering, physics or editor. PlayerLoop.RunFrame is the host's call, not a Unity API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Destroys at once and only GameObjects: the object leaves the scene and its behaviours
		/// stop during this call, unlike Unity, which destroys after the current Update loop; a
		/// component passed here is left in place, where Unity would remove it.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null || go.destroyed)
				return;
			go.destroyed = true;
			foreach (Transform child in go.transform.children.ToList ())
				Destroy (child.gameObject);
			go.transform.parent = null;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ())
				b.destroyed = true;
			GameObject.scene.Remove (go);
		}

		/// <summary>
		/// A copy of the object with its components and children, in the scene. As in Unity, its
		/// children stand relative to it as the original's stood, and a field that points at an
		/// object or component inside the original points at its copy.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			Transform source = ((GameObject)(Object)original).transform;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source.gameObject, original.name + "(Clone)", copies);
			Quaternion turn = rotation * Quaternion.Inverse (source.rotation);
			foreach (Transform t in copies.Values.OfType<Transform> ()) {
				t.position = position + turn * (t.position - source.position);
				t.rotation = turn * t.rotation;
			}
			foreach (Component c in copies.Values.OfType<Component> ().Where (c => !(c is Transform)))
				PointAtCopies (c, copies);
			return (T)(Object)copy;
		}

		static void PointAtCopies (Component c, Dictionary<Object, Object> copies)
		{
			foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				object value = f.GetValue (c);
				Object copied;
				if (value is Object && copies.TryGetValue ((Object)value, out copied))
					f.SetValue (c, copied);
				else if (value is Object[]) {
					Object[] items = (Object[])((Object[])value).Clone ();
					for (int i = 0; i < items.Length; i++)
						if (items [i] != null && copies.TryGetValue (items [i], out copied))
							items [i] = copied;
					f.SetValue (c, items);
				}
			}
		}

		static GameObject Copy (GameObject original, string name, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject (name);
			copies [original] = copy;
			copies [original.transform] = copy.transform;
			copy.tag = original.tag;
			copy.SetActive (original.activeSelf);
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			foreach (Component c in original.components.Skip (1))
				copy.components.Add ((Component)(copies [c] = c.CopyTo (copy)));
			foreach (Transform child in original.transform.children)
				Copy (child.gameObject, child.name, copies).transform.parent = copy.transform;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;

		public string tag = "Untagged";
		public bool activeSelf { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			AddComponent<Transform> ();
			scene.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }

		/// <summary>As in Unity, activation runs Awake at once on the behaviours that have not had it.</summary>
		public void SetActive (bool value)
		{
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (!wasActive && activeInHierarchy)
				PlayerLoop.Awaken (this);
		}

		/// <summary>The old property: the same as SetActive.</summary>
		public bool active { get { return activeSelf; } set { SetActive (value); } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Awake does not run here, unlike Unity, which awakens a component added to an active
		/// object at once; here it waits for the next RunFrame or for activation.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>Calls the method of that name, private too, on each behaviour of this object.</summary>
		public void SendMessage (string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				received |= PlayerLoop.Call (b, methodName, value);
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			return scene.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return scene.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return scene.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component CopyTo (GameObject owner)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, destroyed;

		public void Invoke (string methodName, float time)
		{
			PlayerLoop.invokes.Add (new PlayerLoop.Invocation { due = PlayerLoop.clock + time, target = this, method = methodName });
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal override Component CopyTo (GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo (owner);
			b.awoken = b.started = b.destroyed = false;
			return b;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		/// <summary>
		/// Position and rotation are plain stored values, not relative to the parent, so moving or
		/// turning a parent leaves its children where they are, unlike Unity, where children follow
		/// their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// Stored apart from rotation, so setting one leaves the other unchanged, unlike Unity,
		/// where local Euler angles are read from and written to the local rotation.
		/// </summary>
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>A direct child of that name, active or not.</summary>
		public Transform FindChild (string name)
		{
			return children.FirstOrDefault (c => c.name == name);
		}

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate (Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler (eulerAngles);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}

	/// <summary>The host's call: runs one frame of the scene, as Unity's player loop does.</summary>
	public static class PlayerLoop
	{
		internal static double clock;
		internal class Invocation { public double due; public MonoBehaviour target; public string method; }
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>
		/// Only Awake, Start, Update and due Invoke targets are called; Unity's OnEnable,
		/// FixedUpdate, LateUpdate and other messages never run here.
		/// </summary>
		public static void RunFrame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours ())
				Awake (b);
			foreach (MonoBehaviour b in Behaviours ())
				if (b.awoken && !b.started && b.enabled && Live (b)) {
					b.started = true;
					Call (b, "Start", null);
				}
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && Live (b))
					Call (b, "Update", null);
			List<Invocation> due = invokes.Where (i => i.due <= clock).OrderBy (i => i.due).ToList ();
			invokes.RemoveAll (due.Contains);
			foreach (Invocation i in due)
				if (!i.target.destroyed && !Call (i.target, i.method, null))
					Debug.Log ("Trying to Invoke method: " + i.target.GetType ().Name + "." + i.method + " couldn't be called.");
		}

		static void Awake (MonoBehaviour b)
		{
			if (!b.awoken && Live (b)) {
				b.awoken = true;
				Call (b, "Awake", null);
			}
		}

		/// <summary>Awake on the object's and its active children's behaviours that have not had it.</summary>
		internal static void Awaken (GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				Awake (b);
			foreach (Transform child in go.transform.children.ToList ())
				if (child.gameObject.activeSelf)
					Awaken (child.gameObject);
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return GameObject.scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static bool Live (MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.activeInHierarchy;
		}

		/// <summary>Calls a method by name, private too; false when the behaviour has none.</summary>
		internal static bool Call (MonoBehaviour target, string method, object arg)
		{
			string key = target.GetType ().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m))
				methods [key] = m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				m.Invoke (target, m.GetParameters ().Length == 0 ? null : new object[] { arg });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>Destroys every object of the current scene; the host then builds the named one.</summary>
		public static void LoadLevel (string name)
		{
			foreach (GameObject go in GameObject.scene.ToList ())
				Object.Destroy (go);
			PlayerLoop.invokes.Clear ();
			loadedLevelName = name;
		}

		public static void OpenURL (string url)
		{
			// Prints the address instead of opening it, unlike Unity.
			Console.WriteLine ("OpenURL: " + url);
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			object v;
			return values.TryGetValue (key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object v;
			return values.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum KeyCode { None, C }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	/// <summary>Reads the state that the host sets in touches and keysHeld.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode> ();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches [index]; }
		public static bool GetKey (KeyCode key) { return keysHeld.Contains (key); }
	}
}
