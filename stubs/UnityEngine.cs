// Stand-in for the Unity engine (namespace UnityEngine): a plain replacement that lets the game's
// scripts run outside Unity. It holds only the members that the scripts call and what the host
// (example/) needs to set a scene up; it renders nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			// As in Unity, a RectTransform takes the place of the object's Transform.
			if (component is Transform transform)
			{
				components.Remove(this.transform);
				this.transform = transform;
			}
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				EngineLoop.Add(behaviour);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(routine);
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }
		public Transform parent { get; private set; }

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform parent)
		{
			this.parent = parent;
			parent.children.Add(this);
		}

		/// <summary>Turns the position by angle degrees about the axis through point (Rodrigues' rotation).</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			double radians = angle * Math.PI / 180, cos = Math.Cos(radians), sin = Math.Sin(radians);
			double length = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			double kx = axis.x / length, ky = axis.y / length, kz = axis.z / length;
			double x = position.x - point.x, y = position.y - point.y, z = position.z - point.z;
			double along = (kx * x + ky * y + kz * z) * (1 - cos);
			position = new Vector3(
				(float)(point.x + x * cos + (ky * z - kz * y) * sin + kx * along),
				(float)(point.y + y * cos + (kz * x - kx * z) * sin + ky * along),
				(float)(point.z + z * cos + (kx * y - ky * x) * sin + kz * along));
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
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

		public static Vector3 up => new Vector3(0, 1, 0);
	}

	public class Camera : Component
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}

	/// <summary>Saved values, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static void SetInt(string key, int value) => saved[key] = value;
		public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;
		public static bool HasKey(string key) => saved.ContainsKey(key);
		public static void DeleteAll() => saved.Clear();
	}

	public static class Application
	{
		/// <summary>For the host: the level that LoadLevel asked for, until the host loads it.</summary>
		public static string levelToLoad;

		public static void Quit() => Console.WriteLine("Application.Quit: the game quits");
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: opens " + url);

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
			Console.WriteLine("Application.LoadLevel: loads " + name);
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => EngineLoop.pressedKey == key;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => EngineLoop.FrameSeconds * timeScale;
	}

	public static class Mathf
	{
		public static float Floor(float f) => (float)Math.Floor(f);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
