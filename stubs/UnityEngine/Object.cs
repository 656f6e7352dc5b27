// Stand-in for the Unity engine: objects, components and scripts, with only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : (object)a == (object)b;
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return other is Object o && this == o; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static void Destroy (Object obj, float t = 0) { Host.destroys.Add ((obj, Host.now + t)); }
		public static T FindObjectOfType<T> () where T : Object { return FindObjectOfType (typeof (T)) as T; }
		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Host.Live ())
				foreach (Component c in go.components)
					if (type.IsInstanceOfType (c))
						return c;
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value)
		{
			active = value;
			Host.Wake ();
		}
		public T AddComponent<T> () where T : Component, new()
		{
			// Unity's Component.name reads the GameObject's name live; here it is copied once,
			// when the component is added.
			T c = new T { gameObject = this, name = name };
			components.Add (c);
			Host.Wake ();
			return c;
		}
		public T GetComponent<T> ()
		{
			// As in Unity, a destroyed object can't be read.
			if (destroyed)
				throw new InvalidOperationException ("The object " + name + " has been destroyed but you are still trying to access it.");
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default (T);
		}
		/// <summary>
		/// Unity's GameObject.Find also accepts a path with slashes; here only the exact name of an
		/// active object matches.
		/// </summary>
		public static GameObject Find (string name) { return Host.Live ().Find (go => go.name == name); }
		public static GameObject FindGameObjectWithTag (string tag) { return Host.Live ().Find (go => go.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print (object message) { Console.Error.WriteLine (message); }
		public void Invoke (string methodName, float time) { Host.invokes.Add ((this, methodName, Host.now + time)); }
		public void StartCoroutine (IEnumerator routine) { Host.Step (this, routine); }
	}

	// Positions are kept relative to the parent, so children follow it; rotation is the transform's own.
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		Vector3 localPosition;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Quaternion rotation
		{
			get { return Quaternion.Euler (eulerAngles); }
			set { eulerAngles = value.eulerAngles; }
		}
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = world;
			}
		}
		public Transform GetChild (int index) { return children[index]; }
		public IEnumerator GetEnumerator () { return new List<Transform> (children).GetEnumerator (); }
	}
}
