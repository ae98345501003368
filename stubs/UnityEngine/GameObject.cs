// A plain stand-in for the Unity engine, not Unity: the objects of a scene and the scripts on them,
// with only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class GameObject
	{
		public static List<GameObject> all = new List<GameObject>(); // the objects of the loaded scene
		public string name;
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}
		public void SetActive(bool value)
		{
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}
		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
		// Calls the method of that name on every script of the object.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
			{
				(component as MonoBehaviour)?.Call(methodName);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		// Calls that method of this script once time seconds of game time have passed.
		public void Invoke(string methodName, float time)
		{
			SceneManager.invokes.Add((this, methodName, SceneManager.time + time));
		}
		// Calls a method of this script, public or private; an exception is written to the log and
		// the game goes on, as in Unity.
		internal void Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				method?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(GetType().Name + "." + methodName + ": " + e.InnerException.Message);
			}
		}
	}
}
