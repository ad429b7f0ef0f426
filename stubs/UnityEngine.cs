// A plain stand-in for the Unity engine: what the scripts and the start call, and a player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static void DontDestroyOnLoad (Object o) { }
	}

	public class GameObject : Object
	{
		public Transform transform;
		public bool activeSelf = true;
		List<Component> parts = new ();
		public GameObject gameObject => this;

		public GameObject (string name, Transform parent = null)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			transform.parent = parent;
			parent?.children.Add (transform);
		}

		/// <summary>
		/// Only the flag changes, unlike Unity, which also calls OnEnable or OnDisable on the
		/// object's behaviours.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => parts.Find (c => c is T) is T c ? c : default;

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			parts.Add (c);
			c.Call ("Awake");
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		internal void Call (string message) => GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}

	public class Transform : Component
	{
		public Transform parent;
		public List<Transform> children = new ();
		public Vector3 localPosition;
		public Quaternion rotation;
		public Vector3 position => (parent?.position ?? default) + localPosition;
		public Transform Find (string n) => children.Find (c => c.gameObject.name == n);

		public void SetAsLastSibling ()
		{
			parent.children.Remove (this);
			parent.children.Add (this);
		}
	}

	public class MonoBehaviour : Component
	{
		static List<MonoBehaviour> all = new ();
		static float time;
		static int frame;
		bool started;
		List<(IEnumerator routine, float at, int frame)> routines = new ();

		public MonoBehaviour () => all.Add (this);
		public static void print (object message) => Debug.Log (message);

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0), frame));
		}

		// The player loop: one call a frame, lasting the given seconds of game time.
		public static void Frame (float seconds)
		{
			frame++;
			time += seconds;
			// Every behaviour gets Start and Update here even when its GameObject is inactive,
			// unlike Unity, which skips inactive objects.
			foreach (var b in all.ToArray ())
			{
				if (!b.started)
					b.Call ("Start");
				b.started = true;
				b.Call ("Update");
				foreach (var r in b.routines.ToArray ())
					if (r.frame < frame && r.at <= time)
					{
						b.routines.Remove (r);
						b.StartCoroutine (r.routine);
					}
			}
		}

		public static void Quit () => all.ForEach (b => b.Call ("OnDestroy"));
	}

	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 forward => new (0, 0, 1);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new (a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		static float R (float a) => (a % 360 + 360) % 360;
		public static Quaternion Euler (float x, float y, float z) => new () { eulerAngles = new (R (x), R (y), R (z)) };
		// A turn about z alone, as in 2D: the y axis points away from forward.
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards) => Euler (0, 0, MathF.Atan2 (forward.x, -forward.y) * 180 / MathF.PI);
	}

	public static class Mathf
	{
		public static float Clamp (float v, float min, float max) => Math.Clamp (v, min, max);
	}

	public static class Random
	{
		public static float Range (float min, float max) => min + System.Random.Shared.NextSingle () * (max - min);
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool held, released;
		public static bool GetMouseButton (int button) => held;
		public static bool GetMouseButtonUp (int button) => released;
	}

	public class Camera : Component
	{
		public static Camera main;
		// Orthographic, 100 screen pixels to a world unit.
		public Vector3 ScreenToWorldPoint (Vector3 p) => transform.position + new Vector3 (p.x / 100, p.y / 100, 0);
	}

	public class Animator : Component
	{
		public string state = "idle";
		/// <summary>
		/// The trigger becomes the state at once, unlike Unity, where a trigger only starts a
		/// transition the controller defines.
		/// </summary>
		public void SetTrigger (string name) => state = name;
		public void Play (string name) => state = name;
		public Animator GetCurrentAnimatorStateInfo (int layer) => this;
		public bool IsName (string name) => name == state;
	}

	public class LineRenderer : Component { }
	public class Sprite : Object { }
	public class HideInInspector : Attribute { }

	public record WaitForSeconds (float seconds);
	public record AsyncOperation () : WaitForSeconds (1);

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints[key] = value;
		public static void DeleteAll () => ints.Clear ();
		public static void Save () { }
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Application
	{
		// src stands for Unity's Assets folder; the program lies in bin/Debug/net10.0.
		public static string dataPath => System.IO.Path.GetFullPath (AppContext.BaseDirectory + "../../../src");
	}
}

namespace UnityEngine.UI
{
	public class Image { public Sprite sprite; }
	public class Text { public string text; }
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action listeners;
		public void AddListener (Action a) => listeners += a;
		public void RemoveAllListeners () => listeners = null;
		public void Invoke () => listeners?.Invoke ();
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Logs the name and returns an operation that the coroutine loop treats as a one-second
		/// wait; no scene is loaded, unlike Unity.
		/// </summary>
		public static AsyncOperation LoadSceneAsync (string name)
		{
			Debug.Log ("loading scene " + name);
			return new ();
		}
	}
}

namespace UnityEngine.Advertisements { }
