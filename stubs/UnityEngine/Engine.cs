// Stand-in for the Unity engine: values, time, input, saved settings and the plain components the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float k) { return new Vector3 (a.x * k, a.y * k, a.z * k); }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	// Kept as Euler angles: Lerp eases each angle on its own.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler (Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return Euler (a.eulerAngles + (b.eulerAngles - a.eulerAngles) * t);
		}
	}

	public static class Mathf
	{
		// Tests min first, then max, as Unity does.
		public static int Clamp (int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static int Min (int a, int b) { return Math.Min (a, b); }
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Unity's PlayerPrefs are written to disk and outlive the process; these live only in this
		/// dictionary, and DeleteAll or a new process empties them.
		/// </summary>
		internal static Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static string GetString (string key, string defaultValue = "") { return values.TryGetValue (key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Host.scene; } }
		public static void LoadLevel (int index) { Host.pendingLoad = index; }
		/// <summary>
		/// Unity loads an async scene in the background over several frames; here it is the same as
		/// LoadLevel, and the scene swaps at the end of the host frame.
		/// </summary>
		public static void LoadLevelAsync (int index) { Host.pendingLoad = index; }
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
		public static void Quit () { Host.quit = true; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		/// <summary>The device's tilt; the host sets it.</summary>
		public static Vector3 acceleration;
		public static bool GetKeyDown (KeyCode key) { return Host.keys.Contains (key); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute
	{
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag, angularDrag;
		public RigidbodyConstraints constraints;
		// Mass 1: an impulse changes the velocity at once, a force over the frame.
		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			// Unity also applies mass, gravity and drag; this body has none of them, and Host
			// moves it by its velocity alone.
			velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
