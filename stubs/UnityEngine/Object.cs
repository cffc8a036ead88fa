// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, with only the
// members that src/, the host in example/ and the tests call. Unity itself is not rebuilt here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>The object gets no more calls and leaves the scene.</summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			gameObject.destroyed = true;
			GameObject.live.Remove(gameObject);
		}

		/// <summary>The components of type T on the live, active objects, in the order the objects were made.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject gameObject in GameObject.live)
				if (gameObject.activeInHierarchy)
					foreach (Component component in gameObject.components)
						if (component is T match)
							found.Add(match);
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T match)
					return match;
			return default(T);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in live)
				if (gameObject.name == name && gameObject.activeInHierarchy)
					return gameObject;
			return null;
		}

		/// <summary>Calls the method of that name, where there is one, on each behaviour of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (!destroyed && component is MonoBehaviour && method != null)
					PlayerLoop.Invoke(component, method, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnableCalled, started;

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		public Transform parent { get; set; }
		public Vector3 localPosition { get; set; }
		public Vector3 localEulerAngles { get; set; }

		/// <summary>Moves in the object's own axes: the heading (the y angle) turns x and z.</summary>
		public void Translate(Vector3 translation)
		{
			double heading = localEulerAngles.y * Math.PI / 180;
			float sin = (float)Math.Sin(heading), cos = (float)Math.Cos(heading);
			localPosition = new Vector3(localPosition.x + translation.x * cos + translation.z * sin,
				localPosition.y + translation.y,
				localPosition.z - translation.x * sin + translation.z * cos);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
