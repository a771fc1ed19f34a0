// Stand-in for the Unity engine: input set by the host, time, random numbers, prefs kept in memory, level loads and vectors.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets what is held, clicked and touched before a frame; clicks, releases and ended touches last one frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static HashSet<string> held = new HashSet<string>(), released = new HashSet<string>();
		public static List<Touch> touches = new List<Touch>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// The button number is ignored here, whereas Unity reports each mouse button separately.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return mouseDown; }
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonUp(string name) { return released.Contains(name); }

		internal static void NextFrame()
		{
			mouseDown = false;
			released.Clear();
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touches.Count; i++) touches[i] = new Touch { phase = TouchPhase.Stationary, position = touches[i].position };
		}
	}

	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.pending = name; }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}
}
