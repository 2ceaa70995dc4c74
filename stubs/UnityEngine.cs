// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which does not run here and is not
// rebuilt: only the members that src/, the example and the tests call, doing the plain work behind them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Only null gives false here; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		/// <summary>
		/// Only sets the flag; Unity also sends OnEnable or OnDisable on the change.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		// Calls the named method, private ones too, on each component of an active object.
		public void SendMessage(string methodName, object value = null)
		{
			if(!active)
				return;
			foreach(Component component in components.ToArray())
				component.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method is skipped silently; Unity's SendMessage, by default, logs an error
			// when nothing receives it.
			if(method != null)
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
		class Repeating
		{
			public string methodName;
			public DateTime due;
			public float repeatRate;
		}

		readonly List<Repeating> invokes = new List<Repeating>();

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Repeating { methodName = methodName, due = DateTime.Now.AddSeconds(time), repeatRate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			invokes.RemoveAll(i => i.methodName == methodName);
		}

		// The engine's part: calls each repeating invoke as often as it has come due on real time.
		public void RunDueInvokes()
		{
			foreach(Repeating invoke in invokes.ToArray())
				while(invokes.Contains(invoke) && invoke.due <= DateTime.Now)
				{
					invoke.due = invoke.due.AddSeconds(invoke.repeatRate);
					Call(invoke.methodName, null);
				}
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A fixed vector; in Unity, forward follows the object's rotation.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public enum ForceMode { Acceleration }

	public class Rigidbody : Component
	{
		public Vector3 pushedBy;
		public ForceMode pushedMode;

		/// <summary>
		/// Only records the last force and mode; Unity applies it to the body in the physics step.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			pushedBy = force;
			pushedMode = mode;
		}
	}

	public class Collider : Component
	{
	}

	public class Sprite : Object
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static IEnumerable<string> Keys { get { return values.Keys; } }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object value) && value is string ? (string)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Text : Component
	{
		public string text;
	}
}
