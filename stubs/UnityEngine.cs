// Stand-in for the Unity engine: only the types and members that src/ and the start program use.
// Nothing is drawn and nothing collides by itself; Host.cs does the engine's part of running it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return base.Equals (other); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>
		/// Only a GameObject can be passed: a component fails the cast here, while Unity destroys
		/// just that component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			Host.destroys.Add (((GameObject)obj, Time.time + t));
		}

		public static T Instantiate<T> (T original) where T : Object {
			Transform from = (original as GameObject).transform;
			return (T)Instantiate (original, from.position, from.rotation);
		}

		// The copy joins the scene with its components' field values and is woken at once.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject (from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in from.components) {
				Component k = c.Copy ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			Host.Wake (copy);
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();

		// A new object joins the loaded scene.
		public GameObject (string name) {
			this.name = name;
			transform = new RectTransform { gameObject = this };
			Host.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
			Host.Wake (this);
		}

		// Only active objects of the scene are found.
		public static GameObject Find (string name) {
			return Host.Objects.FirstOrDefault (o => o.name == name);
		}
		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.Objects.FirstOrDefault (o => o.tag == tag);
		}
		public static GameObject FindWithTag (string tag) {
			return FindGameObjectWithTag (tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		internal Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		public void StartCoroutine (IEnumerator routine) {
			Host.Step (new Host.Routine { owner = this, steps = routine });
		}
	}

	// Every transform is a RectTransform here, so UI objects need no other kind.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		List<Transform> children = new List<Transform> ();

		public Vector3 right { get { return rotation * new Vector3 (1, 0, 0); } }

		/// <summary>
		/// Only adds to the parent's list; the child keeps its position and gets no parent link,
		/// unlike Unity.
		/// </summary>
		public void SetParent (Transform p) { p.children.Add (this); }
		public Transform GetChild (int index) { return children [index]; }
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}

	public static class RectTransformUtility {
		// The point relative to the rect transform's position, its pivot.
		public static bool ScreenPointToLocalPointInRectangle (RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint) {
			// The camera, rotation and scale are ignored and the result is always true.
			localPoint = new Vector2 (screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
			return true;
		}
	}

	public class Camera : Behaviour { }
	public class Collider : Component { }
	/// <summary>
	/// No gravity acts; Host.Frame only moves the object by velocity, while a Unity rigidbody falls
	/// by default.
	/// </summary>
	public class Rigidbody : Component { public Vector3 velocity; }
	public class GUIText : Behaviour { public string text; }
	public class SpriteRenderer : Component { public Sprite sprite; }

	public class Sprite : Object { public Sprite (string name) { this.name = name; } }
	public class AudioClip : Object { public AudioClip (string name) { this.name = name; } }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		/// <summary>
		/// Prints a line instead of playing the clip.
		/// </summary>
		public void Play () { Console.WriteLine ("sound " + gameObject.name + ": " + clip?.name); }
	}

	public static class AudioListener { public static float volume = 1; }

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools [name] = value; }
		public bool GetBool (string name) { return bools.GetValueOrDefault (name); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float deltaTime, time, timeScale = 1;
		public static int frameCount;
	}

	public static class Input {
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		/// <summary>
		/// Returns the value Host.Key set at once, with none of the smoothing Unity gives keyboard
		/// axes.
		/// </summary>
		public static float GetAxis (string axisName) { return axes.GetValueOrDefault (axisName); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Resources {
		internal static Dictionary<string, Object> prefabs = new Dictionary<string, Object> ();
		public static Object Load (string path) { return prefabs.GetValueOrDefault (path); }
	}

	public static class Application {
		public static int loadedLevel { get { return Host.scene; } }
		public static void LoadLevel (int index) { Host.next = index; }
		public static void Quit () { Host.quit = true; }
	}

	// Saved as "key=value" lines in a plain text file that the next start reads.
	public static class PlayerPrefs {
		static Dictionary<string, int> prefs;
		static string file;

		internal static void Open (string path) {
			file = path;
			prefs = File.Exists (path) ? File.ReadAllLines (path).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();
		}
		public static int GetInt (string key, int defaultValue = 0) { return prefs.GetValueOrDefault (key, defaultValue); }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void Save () { File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value)); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public void Normalize () { this = normalized; }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Rotates v: v + 2w(q x v) + 2q x (q x v).
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2;
			return v + t * q.w + Cross (u, t);
		}
		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData {
		public Vector2 position;
		public Camera pressEventCamera;
	}
	public interface IPointerDownHandler { void OnPointerDown (PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }
	public interface IDragHandler { void OnDrag (PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) { Host.next = Host.scenes.FindIndex (s => s.name == sceneName); }
	}
}
