// Stand-in for the Unity engine's player loop: the start program and the tests load scenes,
// run frames and hand taps, pointers, touches and keys to the scripts through these calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.EventSystems;

namespace UnityEngine {

	public static class Host {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float at;
			public int frame;
		}

		internal static List<(string name, Action build)> scenes = new List<(string, Action)> ();
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<(GameObject obj, float at)> destroys = new List<(GameObject, float)> ();
		static List<Routine> routines = new List<Routine> ();
		internal static int scene, next = -1;
		public static bool quit;

		// Active objects of the loaded scene.
		public static IEnumerable<GameObject> Objects { get { return objects.Where (o => o.activeSelf).ToList (); } }

		// Scenes in build order; the first one loads.
		public static void Start (string prefsFile, params (string name, Action build)[] buildOrder) {
			scenes = buildOrder.ToList ();
			PlayerPrefs.Open (prefsFile);
			Input.axes.Clear ();
			Resources.prefabs.Clear ();
			Time.time = 0;
			Time.timeScale = AudioListener.volume = 1;
			quit = false;
			Load (0);
		}

		// A template for Instantiate, out of the scene; with a path Resources.Load finds it.
		public static GameObject Prefab (string name, string path = null) {
			GameObject prefab = new GameObject (name);
			objects.Remove (prefab);
			if (path != null) {
				Resources.prefabs [path] = prefab;
			}
			return prefab;
		}

		static void Load (int index) {
			objects.ToList ().ForEach (Kill);
			destroys.Clear ();
			routines.Clear ();
			scene = index;
			next = -1;
			scenes [index].build ();
			foreach (GameObject o in objects.ToList ()) {
				Wake (o);
			}
			Begin ();
		}

		// Start on every live behaviour that has not had it, and on what those Starts spawn.
		static void Begin () {
			for (bool more = true; more; ) {
				more = false;
				foreach (GameObject o in Objects) {
					Wake (o);
					foreach (MonoBehaviour b in Behaviours (o).Where (b => !b.started && Live (o))) {
						b.started = more = true;
						Call (b, "Start");
					}
				}
			}
		}

		static void Kill (GameObject o) {
			o.destroyed = true;
			o.components.ForEach (c => c.destroyed = true);
			objects.Remove (o);
		}

		static bool Live (GameObject o) { return o.activeSelf && !o.destroyed && objects.Contains (o); }

		static IEnumerable<MonoBehaviour> Behaviours (GameObject o) { return o.components.OfType<MonoBehaviour> ().ToList (); }

		static void Call (object target, string method, params object[] args) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			try {
				m?.Invoke (target, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		internal static void Wake (GameObject o) {
			foreach (MonoBehaviour b in Behaviours (o).Where (b => !b.awake && Live (o))) {
				b.awake = true;
				Call (b, "Awake");
			}
		}

		internal static void Step (Routine r) {
			if (!r.steps.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.at = Time.time + (wait != null ? wait.seconds : 0);
			r.frame = Time.frameCount;
			if (!routines.Contains (r)) {
				routines.Add (r);
			}
		}

		// One frame of the given step: Start where due, Update, rigidbodies, coroutines, then destroys and a scene load.
		public static void Frame (float step) {
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			Begin ();
			foreach (GameObject o in Objects) {
				foreach (MonoBehaviour b in Behaviours (o).Where (b => b.started && Live (o))) {
					Call (b, "Update");
				}
			}
			foreach (GameObject o in Objects) {
				Rigidbody body = o.GetComponent<Rigidbody> ();
				if (body != null) {
					o.transform.position += body.velocity * Time.deltaTime;
				}
			}
			foreach (Routine r in routines.ToList ()) {
				if (!Live (r.owner.gameObject)) {
					routines.Remove (r);
				} else if (r.frame < Time.frameCount && Time.time >= r.at - 1e-4f) {
					Step (r);
				}
			}
			foreach (var d in destroys.ToList ().Where (d => d.at <= Time.time + 1e-4f)) {
				destroys.Remove (d);
				Kill (d.obj);
			}
			if (next >= 0) {
				Load (next);
			}
		}

		// A tap on the object (OnMouseDown).
		public static void Tap (GameObject o) {
			foreach (MonoBehaviour b in Behaviours (o)) {
				Call (b, "OnMouseDown");
			}
		}

		// A UI button wired to a public method of the object.
		public static bool Press (GameObject o, string method) {
			MonoBehaviour b = Behaviours (o).FirstOrDefault (c => c.GetType ().GetMethod (method) != null);
			if (b != null) {
				Call (b, method);
			}
			return b != null;
		}

		// A finger on a UI object: "down", "drag" or "up" at a screen point.
		public static void Pointer (GameObject o, string what, Vector2 at) {
			PointerEventData ped = new PointerEventData { position = at };
			foreach (Component c in o.components.ToList ()) {
				if (what == "down" && c is IPointerDownHandler down) down.OnPointerDown (ped);
				if (what == "drag" && c is IDragHandler drag) drag.OnDrag (ped);
				if (what == "up" && c is IPointerUpHandler up) up.OnPointerUp (ped);
			}
		}

		// Two objects touch: each gets OnTriggerEnter with the other's Collider.
		public static void Touch (GameObject a, GameObject b) {
			Collider ca = a.GetComponent<Collider> (), cb = b.GetComponent<Collider> ();
			if (ca == null || cb == null) {
				return;
			}
			foreach (MonoBehaviour m in Behaviours (a)) {
				Call (m, "OnTriggerEnter", cb);
			}
			foreach (MonoBehaviour m in Behaviours (b)) {
				Call (m, "OnTriggerEnter", ca);
			}
		}

		// A keyboard axis, as Input.GetAxis reads it.
		public static void Key (string axis, float value) {
			Input.axes [axis] = value;
		}
	}
}
