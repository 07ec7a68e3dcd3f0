// Engine stand-in (not Unity): Object, GameObject, Component, Behaviour, MonoBehaviour and Transform,
// with only what the scripts use. Host runs their messages, frames and scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null and converts to false, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static implicit operator bool(Object obj) => obj != null;

		public override bool Equals(object other) => ReferenceEquals(this, other);

		public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

		public static void Destroy(Object obj, float t = 0f) => Host.Destroy(obj, t);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Host.Instantiate((GameObject)original, position, rotation);

		public static void DontDestroyOnLoad(Object target) => Host.Root(((GameObject)target).transform).gameObject.keep = true;

		public static T[] FindObjectsOfType<T>() where T : Component =>
			Host.Objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, keep, template;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			var component = Attach((Component)Activator.CreateInstance(type, true));
			if (activeInHierarchy)
				Host.Wake(component);
			return component;
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault(c => !(c as Component).destroyed);

		public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>
		/// Matches the whole name only, where Unity also reads a name containing / as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Host.Objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);

		/// <summary>
		/// A tag that was never defined gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Host.Objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		// Called on a copy made by Instantiate once its fields are set, for state it must not share.
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Host.AddTimer(this, methodName, null, time, -1f);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddTimer(this, methodName, null, time, repeatRate);
	}

	// Plain rotation: a child follows its parent's position only.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 localEulerAngles
		{
			get => eulerAngles;
			set => eulerAngles = value;
		}

		/// <summary>
		/// Adds the turn straight onto the stored Euler angles, so 350 plus 20 keeps 370 and reads
		/// back 10. Unity instead composes the turn in the object's own space.
		/// </summary>
		public void Rotate(Vector3 eulers) => eulerAngles = rotation.e + eulers;

		public void SetParent(Transform newParent)
		{
			var world = position;
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
			position = world;
		}
	}
}
