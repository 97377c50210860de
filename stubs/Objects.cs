// Stand-in for the Unity engine's objects and components: a GameObject holds its components, and
// AddComponent creates one the way the engine does, running its constructor then.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditModeAttribute : Attribute
	{
	}

	public class Object
	{
		public string name;

		// host: every copy that Instantiate made, oldest first.
		public static readonly List<GameObject> instantiated = new List<GameObject>();

		public static implicit operator bool(Object o)
		{
			return !(o is null);
		}

		// Copies the GameObject's name, as the engine does, and places the copy there.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			instantiated.Add(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		internal GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.components.OfType<T>().FirstOrDefault();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 up
		{
			get { return rotation * new Vector3(0, 1, 0); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * point;
		}
	}
}
