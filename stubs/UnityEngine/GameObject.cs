// A stand-in for the Unity engine, not Unity: game objects and their components, with only the
// members that the game's scripts call and the host example needs. Nothing is rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform
	{
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion localRotation;
	}

	public class GameObject
	{
		/// <summary>
		/// The live objects, in the order they were made; the host sends messages in this order.
		/// </summary>
		public static List<GameObject> All = new List<GameObject> ();

		public string name;
		public Transform transform = new Transform ();
		public List<Component> Components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			All.Add (this);
		}

		public static GameObject Find (string name)
		{
			return All.Find (o => o.name == name);
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			Components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)Components.Find (c => c is T);
		}

		public Component GetComponent (string type)
		{
			return Components.Find (c => c.GetType ().Name == type);
		}
	}
}
