// Stand-in for the Unity engine, not Unity itself: objects, components and scripts, flat (no hierarchy).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Takes a GameObject out of the scene: no longer found, no more messages, its coroutines stop.</summary>
		public static void Destroy(Object obj)
		{
			// Acts at once and only on GameObjects: a component passed here stays, unlike Unity,
			// which removes it and destroys objects after the current Update loop rather than
			// immediately.
			if (obj is GameObject o && !o.destroyed)
			{
				Engine.Trace(o.name + " destroyed");
				Engine.Remove(o);
			}
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;

		/// <summary>
		/// Only the flag changes and a line is printed; Unity also calls OnEnable and OnDisable on
		/// the scripts, which this stub does not do here.
		/// </summary>
		public void SetActive(bool value)
		{
			if (value != active)
				Engine.Trace(name + (value ? " shown" : " hidden"));
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// The component's name is copied here, so renaming the GameObject later leaves it
			// stale, unlike Unity, where a component's name is always its GameObject's.
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			if (c is MonoBehaviour s)
				Engine.scripts.Add(s);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		/// <summary>
		/// A tag that was never defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) =>
			Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set => Engine.Change(ref on, value, name + "'s " + GetType().Name + " enabled");
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);
	}
}
