// Stand-in for the Unity engine (not Unity's code): objects, components and messages, done plainly
// so that the scripts run without the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj) { DestroyObject(obj); }

		/// <summary>
		/// Removal here is immediate, so the object leaves GameObject.all at once; Unity instead
		/// destroys it at the end of the current frame.
		/// </summary>
		public static void DestroyObject(Object obj)
		{
			if (obj is GameObject go)
				go.Remove();
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		/// <summary>The objects of the loaded level, in the order they were made.</summary>
		public static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }

		/// <summary>
		/// Only the flag changes here; Unity would also call OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public void SetActiveRecursively(bool value)
		{
			SetActive(value);
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(value);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls the method on every script of the object; Unity reports a message that none takes.</summary>
		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool taken = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				taken |= script.Call(methodName);
			// A message that no script takes throws here, while Unity logs an error and goes on.
			if (!taken && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>An active object by name, or by a path of names "parent/child".</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return all.FirstOrDefault(go => go.activeInHierarchy && go.Matches(path, path.Length - 1));
		}

		bool Matches(string[] path, int last) =>
			name == path[last] && (last == 0 || (transform.parent != null && transform.parent.gameObject.Matches(path, last - 1)));

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Remove();
			transform.parent = null;
			all.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Loop.Run(this, routine); }

		public void Invoke(string methodName, float time) { StartCoroutine(Later(methodName, time)); }

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Call(methodName);
		}

		public static void print(object message) { Debug.Log(message); }

		/// <summary>Runs the script's method of that name, as a coroutine when it returns one; false when it has none.</summary>
		internal bool Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			if (method == null)
				return false;
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine)
				StartCoroutine(routine);
			return true;
		}
	}
}
