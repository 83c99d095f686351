// Stand-in for the Unity engine: the members the scripts call and Unity's frame; no physics, no drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) => (this.x, this.y) = (x, y);
		public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
		public override string ToString() => "(" + x + ", " + y + ")";
	}
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}
	public struct Quaternion
	{
		public static Quaternion identity;
	}
	public static class Random
	{
		static System.Random random = new();
		public static void InitState(int seed) => random = new(seed);
		public static int Range(int min, int max) => random.Next(min, max);
	}
	public static class Time
	{
		public static float deltaTime = 0.02f, time;
	}
	public static class Screen
	{
		public static int width = 480, height = 800;
	}
	public static class Input
	{
		public static Vector3 mousePosition;
	}
	public class Camera
	{
		public static Camera main = new();
		public Vector3 ScreenToViewportPoint(Vector3 p) => new(p.x / Screen.width, p.y / Screen.height, p.z);
		/// <summary>
		/// This is a fixed mapping, like an orthographic camera of size 5 at the origin. Unity uses
		/// the real camera's position and settings.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x * 2 - Screen.width) * 5f / Screen.height, (p.y * 2 - Screen.height) * 5f / Screen.height, p.z);
	}
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();
		public static void SetInt(string key, int value) => ints[key] = value;
		public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
	}
	public static class Application
	{
		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
	}
	public class Object
	{
		public string name;
		/// <summary>
		/// Only a GameObject can be passed here; a component throws InvalidCastException, whereas
		/// Unity removes just that component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => ((GameObject)obj).destroyAt = Time.time + t;
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new(original.name + "(Clone)");
			clone.transform.position = position;
			foreach (Component c in original.components)
				clone.Add((Component)c.MemberwiseClone());
			return clone;
		}
	}
	public class GameObject : Object
	{
		public Transform transform;
		public List<Component> components = new();
		internal float destroyAt = float.MaxValue;
		public GameObject(string name)
		{
			this.name = name;
			transform = new() { gameObject = this };
			SceneManager.objects.Add(this);
		}
		public void AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));
		internal void Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (SceneManager.objects.Contains(this))
				Send(c, "Awake");
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components)
				Send(c, methodName, value);
		}
		internal static void Send(Component c, string methodName, object value = null)
		{
			MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A component without the method is skipped silently, whereas Unity's SendMessage by
			// default logs an error when no receiver exists.
			m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
		public Transform Find(string name) => SceneManager.objects.Find(o => o.transform.parent == this && o.name == name)?.transform;
	}
	public class MonoBehaviour : Component
	{
		internal bool started;
		internal Action invokes;
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			float due = Time.time + time;
			invokes += () =>
			{
				if (Time.time >= due)
				{
					due += repeatRate;
					GameObject.Send(this, methodName);
				}
			};
		}
		public static void print(object message) => Console.WriteLine(message);
	}
	public class Rigidbody2D : Component
	{
		public Vector2 totalForce;
		/// <summary>
		/// Forces are only summed and never move the body, unlike Unity's physics.
		/// </summary>
		public void AddForce(Vector2 force) => totalForce = new(totalForce.x + force.x, totalForce.y + force.y);
	}
	public class BoxCollider2D : Component
	{
		public Vector2 size;
	}
	public class AudioSource : Component
	{
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true for good, unlike Unity, where it clears when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}
	public class Collision
	{
		public GameObject gameObject;
	}
	public class Collision2D : Collision
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string scene, next;
		public static Action<string> build;
		public static List<GameObject> objects = new();
		public static void LoadScene(string sceneName) => next = sceneName;
		public static void Load(string sceneName)
		{
			scene = sceneName;
			next = null;
			objects.Clear();
			build(sceneName);
		}
		public static void Frame(Action input)
		{
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				GameObject.Send(b, "Start");
			}
			input?.Invoke();
			foreach (MonoBehaviour b in behaviours)
			{
				GameObject.Send(b, "Update");
				b.invokes?.Invoke();
			}
			Time.time += Time.deltaTime;
			objects.RemoveAll(o => o.destroyAt <= Time.time);
			if (next != null)
				Load(next);
		}
	}
}
