// Stand-in for the Unity engine: a headless frame loop holding only the members that src/ and example/ use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object { public string name; }
	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}
	public class Behaviour : Component {}
	public class MonoBehaviour : Behaviour { internal bool started; }
	public class Camera : Behaviour {}
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class AudioClip : Object {}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> parts = new List<Component>();
		public GameObject(string name) { this.name = name; all.Add(this); }
		public static GameObject Find(string name) { return all.Find(o => o.name == name); }
		public T AddComponent<T>() where T : Component, new() { T c = new T(); c.gameObject = this; parts.Add(c); return c; }
		public T GetComponent<T>() where T : Component { return parts.OfType<T>().FirstOrDefault(); }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// isPlaying here stays true until Stop, whereas Unity clears it when the clip finishes by
		/// itself.
		/// </summary>
		public void Play() { isPlaying = true; Console.WriteLine("Playing " + clip.name); }
		public void Stop() { isPlaying = false; Console.WriteLine("Stopped " + clip.name); }
	}

	public static class Resources {
		static string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
		static string[] paths = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => Path.ChangeExtension(Path.GetRelativePath(dir, f), null)).ToArray();
		// The file under Resources at that path, whatever its extension and case; null where there is none.
		public static T Load<T>(string path) where T : Object, new() {
			// The result is a new object carrying only the path as its name, where Unity returns
			// the loaded asset.
			return paths.Contains(path, StringComparer.OrdinalIgnoreCase) ? new T { name = path } : null;
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return string.Format("{0:0.#},{1:0.#} {2:0.#}x{3:0.#}", x, y, width, height); }
	}
	public class GUIStyleState { public Texture2D background; }
	public class GUIStyle { public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(); }
	public class GUISkin : Object { public GUIStyle button = new GUIStyle(); public GUIStyle[] customStyles; }

	// Each control records what it drew this frame and answers true when this frame's tap lies inside it.
	public static class GUI {
		public static GUISkin skin;
		public static List<string> drawn = new List<string>();
		static bool Draw(string kind, Rect r, string content, GUIStyle style) {
			Texture b = style.normal.background;
			drawn.Add(kind + " " + r + " " + content + " " + (b == null ? "" : b.name));
			return Input.tap && Input.x >= r.x && Input.x < r.x + r.width && Input.y >= r.y && Input.y < r.y + r.height;
		}
		public static bool Button(Rect r, Texture image) { return Draw("Button", r, image == null ? "" : image.name, skin.button); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Draw("Button", r, text, style); }
		public static bool RepeatButton(Rect r, string text) { return Draw("RepeatButton", r, text, skin.button); }
	}

	/// <summary>
	/// Fixed at 360 by 640, unlike Unity, which reports the real screen size.
	/// </summary>
	public static class Screen { public static int width = 360, height = 640; }
	/// <summary>
	/// A constant 1/30 second, where Unity's deltaTime is the measured length of the last frame.
	/// </summary>
	public static class Time { public static float deltaTime = 1f / 30; }
	public static class Mathf {
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
	}
	public enum KeyCode { None, Escape }
	public static class Input {
		public static KeyCode key;
		public static bool tap;
		public static float x, y;
		public static bool GetKeyDown(KeyCode k) { return k == key; }
	}

	public static class Application {
		public static string loadedLevelName;
		public static Action<string> Build;
		public static bool quit;
		static string next;
		public static void LoadLevel(string name) { next = name; }
		public static void Quit() { Console.WriteLine("Quit"); quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("Open " + url); }

		// New scripts get Start, the input is handled, every script gets Update and OnGUI; a level loads at the end.
		public static void Frame(Action input) {
			List<MonoBehaviour> scripts = GameObject.all.SelectMany(o => o.parts).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour m in scripts) if (!m.started) { m.started = true; Call(m, "Start"); }
			if (input != null) input();
			GUI.drawn.Clear();
			// OnGUI runs once a frame here, while Unity may call it several times a frame, once
			// for each GUI event.
			foreach (string s in new[] { "Update", "OnGUI" }) foreach (MonoBehaviour m in scripts) Call(m, s);
			Input.key = KeyCode.None;
			Input.tap = false;
			if (next == null) return;
			GameObject.all.Clear();
			Console.WriteLine("Level " + next);
			Build(loadedLevelName = next);
			next = null;
		}
		public static void Call(MonoBehaviour m, string name) {
			MethodInfo f = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) f.Invoke(m, null);
		}
	}
}

namespace UnityEngine.Events {
	public delegate void UnityAction();
	public class UnityEvent {
		UnityAction listeners;
		public void AddListener(UnityAction call) { listeners += call; }
		public void Invoke() { if (listeners != null) listeners(); }
	}
}

namespace UnityEngine.UI {
	public class Button : MonoBehaviour { public UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent(); }
}
