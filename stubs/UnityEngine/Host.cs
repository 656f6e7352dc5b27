// Stand-in for the Unity engine: the host that loads scenes and runs frames, for the stand-in player and the tests alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The scene builders by build index: each makes its scene's objects.</summary>
		public static Action[] Scenes;
		/// <summary>Set by Application.Quit: the player stops reading commands.</summary>
		public static bool quit;
		public static int scene;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<(Object obj, double due)> destroys = new List<(Object, double)> ();
		internal static List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();
		static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)> ();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static double now;
		internal static int pendingLoad = -1;
		static bool building;

		public static Dictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		/// <summary>Replaces every object with the scene of that build index, then wakes its scripts.</summary>
		public static void Load (int index)
		{
			foreach (GameObject go in objects.ToArray ())
				Kill (go);
			objects.Clear ();
			destroys.Clear ();
			invokes.Clear ();
			routines.Clear ();
			pendingLoad = -1;
			scene = index;
			building = true;
			Scenes[index] ();
			building = false;
			Wake ();
		}

		/// <summary>One frame of 1/60 s: Start, FixedUpdate and velocities, Update, then what waits on time.</summary>
		public static void Frame ()
		{
			// Unity runs FixedUpdate on its own fixed step, zero or more times a frame; here every
			// frame is one sixtieth of a second of scaled time with a single FixedUpdate.
			Time.deltaTime = Time.timeScale / 60f;
			foreach (MonoBehaviour b in Scripts ())
				if (Alive (b) && !b.started) {
					b.started = true;
					Send (b, "Start");
				}
			if (Time.timeScale > 0) {
				foreach (MonoBehaviour b in Scripts ())
					if (Alive (b) && b.started)
						Send (b, "FixedUpdate");
				foreach (GameObject go in Live ()) {
					Rigidbody body = go.GetComponent<Rigidbody> ();
					// Unity freezes only the axes that the constraints name and adds gravity and
					// collisions; here any constraint stops the body entirely, and a free body
					// just moves by its velocity.
					if (body != null && body.constraints == RigidbodyConstraints.None)
						go.transform.position += body.velocity * Time.deltaTime;
				}
			}
			foreach (MonoBehaviour b in Scripts ())
				if (Alive (b) && b.started)
					Send (b, "Update");
			now += Time.deltaTime;
			foreach (var i in invokes.FindAll (i => i.due <= now + 1e-6)) {
				invokes.Remove (i);
				if (!i.owner.destroyed)
					Send (i.owner, i.method);
			}
			foreach (var r in routines.FindAll (r => r.due <= now + 1e-6)) {
				routines.Remove (r);
				Step (r.owner, r.routine);
			}
			keys.Clear ();
			foreach (var d in destroys.FindAll (d => d.due <= now + 1e-6)) {
				destroys.Remove (d);
				Kill (d.obj);
			}
			if (pendingLoad >= 0)
				Load (pendingLoad);
		}
		public static void Frames (int count)
		{
			for (int i = 0; i < count && !quit; i++)
				Frame ();
		}

		/// <summary>Escape and the like: Input.GetKeyDown sees it in the next frame.</summary>
		public static void Press (KeyCode key) { keys.Add (key); }

		/// <summary>The host's physics: two objects meet, part or collide, and each side's scripts hear of it.</summary>
		public static void Touch (GameObject a, GameObject b) { Contact (a, b, "OnTriggerEnter"); }
		public static void Leave (GameObject a, GameObject b) { Contact (a, b, "OnTriggerExit"); }
		public static void Hit (GameObject a, GameObject b) { Contact (a, b, "OnCollisionEnter"); }
		static void Contact (GameObject a, GameObject b, string message)
		{
			foreach (var (self, other) in new[] { (a, b), (b, a) }) {
				// Unity reports contacts only between overlapping colliders; here a contact is
				// whatever the caller names, and the other object is given a Collider when it
				// lacks one.
				object arg = message == "OnCollisionEnter" ? new Collision { gameObject = other } : other.GetComponent<Collider> () ?? other.AddComponent<Collider> ();
				foreach (Component c in self.components.ToArray ())
					if (c is MonoBehaviour m && Alive (m) && Alive (other))
						Send (m, message, arg);
			}
		}

		/// <summary>The object of that name, an active one first.</summary>
		public static GameObject Named (string name)
		{
			return Live ().Find (go => go.name == name) ?? objects.Find (go => go.name == name);
		}

		internal static List<GameObject> Live () { return objects.FindAll (go => go.activeInHierarchy); }

		internal static void Wake ()
		{
			if (building)
				return;
			foreach (MonoBehaviour b in Scripts ())
				if (Alive (b) && !b.awoken) {
					b.awoken = true;
					Send (b, "Awake");
				}
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.destroyed && routine.MoveNext ())
				routines.Add ((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components)
					if (c is MonoBehaviour m)
						found.Add (m);
			return found;
		}
		static bool Alive (Object o)
		{
			return !o.destroyed && ((o as Component)?.gameObject ?? (GameObject)o).activeInHierarchy;
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static void Send (MonoBehaviour target, string message, params object[] args)
		{
			var key = (target.GetType (), message);
			if (!methods.TryGetValue (key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (target, method.GetParameters ().Length == 0 ? null : args);
		}

		static void Kill (Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go) {
				foreach (Component c in go.components)
					c.destroyed = true;
				foreach (Transform child in go.transform)
					Kill (child.gameObject);
				go.transform.parent = null;
				objects.Remove (go);
			}
		}
	}
}
