// Stand-in for the rest of the Unity engine that the game's scripts touch (console, saved
// preferences, audio, animation, text, materials, GUI skin, Java calls): plain, nothing rendered
// or played.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
}

namespace UnityEngine {

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
		public static void LogWarning (object message) { Console.WriteLine(message); }
		public static void LogError (object message) { Console.WriteLine(message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Gizmos {
		public static void DrawLine (Vector3 from, Vector3 to) {
			Console.WriteLine("line " + from + " " + to);
		}
	}

	/// <summary>
	/// Kept in memory for as long as the process runs.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void PlayOneShot (AudioClip clip) { isPlaying = true; }
	}

	/// <summary>
	/// Remembers the clip that plays; nothing moves.
	/// </summary>
	public class Animation : Behaviour {
		string playing;

		public void Play (string animation) { playing = animation; }
		public void CrossFade (string animation) { playing = animation; }
		public bool IsPlaying (string name) { return playing == name; }

		public void Stop (string name) {
			if (playing == name) playing = null;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Material : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Renderer : Component {
		public Material[] materials;
	}

	public class SpriteRenderer : Renderer {
		public Color color;
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyle {
		public TextAnchor alignment;
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();
	}

	/// <summary>
	/// A Java plug-in can't run here: each call writes "java: class.method()" to the console.
	/// </summary>
	public class AndroidJavaObject {
		protected string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public void Call (string methodName) {
			Console.WriteLine("java: " + className + "." + methodName + "()");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}

		public T CallStatic<T> (string methodName) {
			Call(methodName);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default(T);
		}
	}
}
