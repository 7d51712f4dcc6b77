// A stand-in for the Unity engine, which these machines lack: objects, components and the messages
// sent to behaviours by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		/// <summary>Destroys at once: a GameObject with its components and children.</summary>
		public static void Destroy (Object o)
		{
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
				foreach (Component c in go.components.ToArray())
					Destroy(c);
				GameObject.all.Remove(go);
			}
			else if (o is Component)
			{
				MonoBehaviour b = o as MonoBehaviour;
				if (b != null && b.awoken && !b.destroyed)
					b.Call("OnDestroy");
				((Component)o).gameObject.components.Remove((Component)o);
			}
			o.destroyed = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public int layer;
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static GameObject Find (string name)
		{
			return all.Find(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// Unity sends OnDisable and OnEnable when activity changes; this stub sends only Awake,
		/// and only the first time a behaviour becomes active in the hierarchy.
		/// </summary>
		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Wake();
		}

		void Wake ()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Wake();
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Wake();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T();
			// The name is copied once, so renaming the object later leaves its components' names
			// unchanged, whereas in Unity a component's name is its GameObject's name.
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy)
				(c as MonoBehaviour).Wake();
			return c;
		}

		public T GetComponent<T> () where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent (Type type) { return components.Find(type.IsInstanceOfType); }

		/// <summary>This object and its children, active ones only.</summary>
		public T[] GetComponentsInChildren<T> () where T : class
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T> (List<T> found) where T : class
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components)
				if (c is T)
					found.Add(c as T);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(found);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponentsInChildren<T> () where T : class { return gameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Wake ()
		{
			if (awoken)
				return;
			awoken = true;
			Call("Awake");
		}

		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add(new Host.Due { target = this, method = methodName, time = Time.time + time });
		}

		/// <summary>Calls the message of that name, private ones too, when the behaviour has one.</summary>
		internal void Call (string message, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}
}
