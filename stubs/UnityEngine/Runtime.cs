// Stand-in for the Unity engine's runtime services: the host sets the time step, the platform,
// the touches, the keys and the buttons clicked.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Debug {
		public static void Log (object message) { System.Console.WriteLine(message); }
		public static void LogWarning (object message) { System.Console.WriteLine("Warning: " + message); }
	}

	// Kept in memory.
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey (string key) { return values.ContainsKey(key); }
		/// <summary>
		/// A key that holds a string makes GetInt throw an invalid cast here, where Unity gives 0;
		/// GetString on an int key throws in the same way.
		/// </summary>
		public static int GetInt (string key) { return values.ContainsKey(key) ? (int)values[key] : 0; }
		public static string GetString (string key) { return values.ContainsKey(key) ? (string)values[key] : ""; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear(); }
	}

	public enum RuntimePlatform { LinuxPlayer, OSXEditor, WindowsEditor, WSAPlayerX86, WSAPlayerX64, WSAPlayerARM }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	public enum KeyCode { A, C, Q, S, W, UpArrow, DownArrow, RightArrow, LeftArrow }

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

		public static bool GetKey (KeyCode key) { return keysHeld.Contains(key); }
	}

	public static class GUI {
		// The labels the host clicks in this frame.
		public static HashSet<string> clicked = new HashSet<string>();

		public static bool Button (Rect position, string text) { return clicked.Contains(text); }
	}

	public class SpaceAttribute : System.Attribute {
		public SpaceAttribute (float height) { }
	}

	public class HideInInspector : System.Attribute {
	}

	public class SerializeField : System.Attribute {
	}
}
