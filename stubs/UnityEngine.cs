// A plain stand-in for the Unity engine, the host: only what the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		// Marks the game object to survive a scene load
		public static void DontDestroyOnLoad (Object target) => Owner (target).persistent = true;

		public static void DestroyImmediate (Object target)
		{
			GameObject gameObject = Owner (target);
			GameObject.live.Remove (gameObject);
			gameObject.components.ForEach (c => MonoBehaviour.Send (c, "OnDestroy"));
		}

		static GameObject Owner (Object target) => target as GameObject ?? ((Component) target).gameObject;

		public static implicit operator bool (Object target) => target is not null;
	}

	public class GameObject : Object
	{
		// The objects of the scene
		public static readonly List<GameObject> live = new ();
		internal readonly List<Component> components = new ();
		public string name;
		public bool activeSelf = true;
		public bool persistent;

		public GameObject (string name)
		{
			this.name = name;
			live.Add (this);
		}

		public GameObject gameObject => this;

		public void SetActive (bool value) => activeSelf = value;

		public static GameObject Find (string name) => live.Find (o => o.name == name);

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component => (T) AddComponent (typeof (T));

		// Wakes at once, starts in the next frame
		public Component AddComponent (Type type)
		{
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour.Send (component, "Awake");
			MonoBehaviour.starting.Add (component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		internal static readonly List<Component> starting = new ();
		static List<IEnumerator> routines = new ();

		// Runs up to the first yield now, the rest in later frames
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add (routine);
		}

		// One frame: Start for new live components, then a step of each coroutine
		public static void RunFrame ()
		{
			starting.Where (c => GameObject.live.Contains (c.gameObject)).ToList ().ForEach (c => Send (c, "Start"));
			starting.Clear ();
			routines = routines.Where (r => r.MoveNext ()).ToList ();
		}

		// Calls a private callback, as the engine does
		internal static void Send (Component component, string callback) =>
			component.GetType ().GetMethod (callback, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (component, null);
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit () => quitting?.Invoke ();
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { }

	public class Text : MonoBehaviour
	{
		public string text;
	}
}
