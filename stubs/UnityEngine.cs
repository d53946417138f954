// Stand-in for the Unity engine, which can't be had here: only the members that the game's
// scripts call, each doing its small part in memory. No scenes, physics, rendering or sound;
// the host (example/ or the tests) plays the engine's part through these members.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A point or offset in space.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	/// <summary>
	/// A rotation, kept as the Euler angles it was made from.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	/// <summary>
	/// Where a GameObject stands.
	/// </summary>
	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	/// <summary>
	/// A named, tagged object that can be switched on and off.
	/// </summary>
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	/// <summary>
	/// What the engine hands to OnTriggerEnter: the collider of the GameObject touched.
	/// </summary>
	public class Collider
	{
		public readonly GameObject gameObject;

		public Collider(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	/// <summary>
	/// Base of every script.
	/// </summary>
	public class MonoBehaviour
	{
		/// <summary>
		/// Every GameObject that Instantiate made, in order.
		/// </summary>
		public static readonly List<GameObject> instantiated = new List<GameObject>();

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.tag = original.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			instantiated.Add(clone);
			return clone;
		}

		/// <summary>
		/// Calls the script's method of that name, private or not, as the engine calls Start,
		/// Update and OnTriggerEnter.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method.Invoke(this, value == null ? null : new object[] { value });
		}
	}

	/// <summary>
	/// Frame time. The host sets unscaledDeltaTime; deltaTime is scaled by timeScale.
	/// </summary>
	public static class Time
	{
		public static float timeScale = 1.0f;
		public static float unscaledDeltaTime;

		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	/// <summary>
	/// Saved ints, kept in memory. An unset key reads the default given, else 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum KeyCode { None, Escape }

	/// <summary>
	/// The keyboard. The host sets keyDown to the key pressed in this frame and back to None after it.
	/// </summary>
	public static class Input
	{
		public static KeyCode keyDown = KeyCode.None;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	/// <summary>
	/// Records the level asked for and whether quitting was asked, for the host to read.
	/// </summary>
	public static class Application
	{
		public static int levelAsked = -1;
		public static bool quitAsked;

		public static void LoadLevel(int index)
		{
			levelAsked = index;
		}

		public static void Quit()
		{
			quitAsked = true;
		}
	}

	/// <summary>
	/// The console log.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
