// Plain stand-in for the Unity engine (UnityEngine, Unity 4 API), not the engine itself: only the
// types and members that src/ and example/ call. It runs the scripts headless: the host registers
// scene builders and steps frames through Engine, and what would be seen or heard is printed.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		// A destroyed or missing object tests false.
		public static implicit operator bool (Object o) {
			return (object)o != null && o.alive;
		}

		public static void Destroy (Object o) {
			// Unity destroys objects only after the current Update loop, while this stub flags
			// them at once. A destroyed component also stays in its object's list here, where
			// GetComponent still returns it, unlike Unity, which removes it.
			o.destroyed = true;
			Engine.objects.Remove (o as GameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			// Unity gives every new GameObject a Transform, but this stub adds none.
			this.name = name;
			Engine.objects.Add (this);
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T AddComponent<T> () where T : Component, new() {
			// Unity calls Awake on a new MonoBehaviour during AddComponent, but this stub waits
			// for the scene load to send Awake to all of them.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.Find (c => c is T) as T;
		}

		public T[] GetComponents<T> () where T : Component {
			return components.FindAll (c => c is T).ConvertAll (c => (T)c).ToArray ();
		}

		// The stand-in has no hierarchy, so an object's children are none.
		public T GetComponentInChildren<T> () where T : Component {
			return GetComponent<T> ();
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find (o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll (o => o.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		internal override bool alive { get { return !destroyed && gameObject; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : Component {
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Transform : Component {
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		public static void print (object message) {
			Engine.Print ("print: " + message);
		}

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new KeyValuePair<double, System.Action> (Engine.now + time, () => Send (methodName)));
		}

		// Unity's messages reach private methods, found by name.
		internal void Send (string message) {
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && alive)
				method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class AudioClip : Object {
		public AudioClip (string name) { this.name = name; }
	}

	// Sounds are heard at the end of the frame, so a source disabled later in the same frame is
	// silent, as is a scene whose AudioListeners are all disabled.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1.0f;
		bool playing;

		public void Play () {
			playing = true;
			Engine.Hear (this, "music: " + clip.name);
		}

		public void Stop () {
			if (playing)
				Engine.Hear (this, "music stops: " + clip.name);
			playing = false;
		}

		public void PlayOneShot (AudioClip clip) {
			Engine.Hear (this, "sound: " + clip.name);
		}
	}

	public class AudioListener : Behaviour {
	}

	public class Texture : Object {
		public Texture (string name) { this.name = name; }
	}

	public class Texture2D : Texture {
		public Texture2D (string name) : base (name) { }
	}

	public class GUIStyle {
		public string name;
		public int fontSize;
		public float fixedWidth;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle verticalSlider = new GUIStyle { name = "verticalSlider" };
		public GUIStyle[] customStyles;
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1.0f, 0.0f, 0.0f, 1.0f); } }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class HideInInspectorAttribute : System.Attribute {
	}

	public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, Return, Escape }

	public static class Time {
		public static float time { get { return (float)Engine.now; } }
		public static float timeScale = 1.0f;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 1000;
		public static int height = 600;
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * System.Math.Clamp (t, 0.0f, 1.0f);
		}

		public static int FloorToInt (float f) {
			return (int)System.Math.Floor (f);
		}
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.key == key;
		}

		public static bool anyKey { get { return Engine.key != KeyCode.None; } }
	}

	// Each draw adds one line to the frame's screen; a button is true when the host's click on
	// its style name is pending.
	public static class GUI {
		public static GUISkin skin;
		public static int depth;
		public static Color color;
		public static Color contentColor;

		public static void Label (Rect position, string text) {
			Engine.drawing.Add ("label: " + text);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			// The style is ignored here, whereas Unity draws the label with it.
			Label (position, text);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			Engine.drawing.Add ("button: " + style.name);
			if (Engine.click != style.name)
				return false;
			Engine.click = null;
			return true;
		}

		public static void DrawTexture (Rect position, Texture image) {
			Engine.drawing.Add ("texture: " + (image ? image.name : "none"));
		}
	}

	// Kept in PlayerPrefs.txt in the working directory, a "key<TAB>int|float|string<TAB>value" line
	// each.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> saved {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object> ();
					if (File.Exists (path))
						foreach (string line in File.ReadAllLines (path)) {
							string[] part = line.Split ('\t', 3);
							prefs [part [0]] = part [1] == "int" ? int.Parse (part [2]) : part [1] == "float" ? float.Parse (part [2], System.Globalization.CultureInfo.InvariantCulture) : (object)part [2];
						}
				}
				return prefs;
			}
		}

		static void Write (string key, object value) {
			saved [key] = value;
			// Unity keeps prefs in memory until PlayerPrefs.Save or quit, but this stub rewrites
			// the file on every set.
			Save ();
			Engine.Print ("pref " + key + " = " + Text (value));
		}

		static void Save () {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> pref in saved)
				lines.Add (pref.Key + "\t" + (pref.Value is int ? "int" : pref.Value is float ? "float" : "string") + "\t" + Text (pref.Value));
			File.WriteAllLines (path, lines);
		}

		static string Text (object value) {
			return System.Convert.ToString (value, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static void SetInt (string key, int value) { Write (key, value); }
		public static void SetFloat (string key, float value) { Write (key, value); }
		public static void SetString (string key, string value) { Write (key, value); }

		public static int GetInt (string key) { return saved.TryGetValue (key, out object value) && value is int i ? i : 0; }
		public static float GetFloat (string key) { return saved.TryGetValue (key, out object value) && value is float f ? f : 0.0f; }
		public static string GetString (string key) { return saved.TryGetValue (key, out object value) && value is string s ? s : ""; }

		public static void DeleteAll () {
			saved.Clear ();
			Save ();
			Engine.Print ("prefs all deleted");
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// Takes effect after the current frame.
		public static void LoadLevel (int index) {
			Engine.load = index;
		}

		public static void OpenURL (string url) {
			Engine.Print ("open " + url);
		}

		public static void Quit () {
			Engine.Print ("quit");
			Engine.ended = true;
		}
	}

	// Served by the platform that the sign-in plug-in installs as Active; with none, sign-in fails.
	public static class Social {
		public static ISocialPlatform Active;

		public static ILocalUser localUser { get { return Active != null ? Active.localUser : NoUser.user; } }

		public static void ReportProgress (string achievementID, double progress, System.Action<bool> callback) {
			if (Active != null)
				Active.ReportProgress (achievementID, progress, callback);
			else
				callback (false);
		}

		public static void ReportScore (long score, string board, System.Action<bool> callback) {
			if (Active != null)
				Active.ReportScore (score, board, callback);
			else
				callback (false);
		}

		public static void ShowAchievementsUI () {
			if (Active != null)
				Active.ShowAchievementsUI ();
		}

		public static void ShowLeaderboardUI () {
			if (Active != null)
				Active.ShowLeaderboardUI ();
		}

		class NoUser : ILocalUser {
			internal static NoUser user = new NoUser ();

			public bool authenticated { get { return false; } }

			public void Authenticate (System.Action<bool> callback) {
				Engine.Print ("sign-in failed: no social platform");
				callback (false);
			}
		}
	}

	/// <summary>
	/// The host's side of the stand-in: it registers one scene builder per build index, starts a
	/// run and steps its frames. A frame is 0.02 s of real time: Update, due Invokes, OnGUI, the
	/// frame's sounds, then a scene load that LoadLevel asked for.
	/// </summary>
	public static class Engine {
		public static Dictionary<int, System.Action> scenes = new Dictionary<int, System.Action> ();
		public static List<string> events = new List<string> ();
		public static List<string> screen = new List<string> ();
		public static bool ended;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<KeyValuePair<double, System.Action>> invokes = new List<KeyValuePair<double, System.Action>> ();
		internal static List<string> drawing = new List<string> ();
		internal static double now;
		internal static KeyCode key;
		internal static string click;
		internal static int load;
		static List<KeyValuePair<AudioSource, string>> heard = new List<KeyValuePair<AudioSource, string>> ();

		public static void Print (string line) {
			events.Add (line);
			System.Console.WriteLine (line);
		}

		/// <summary>A new run: nothing kept from an earlier one but the saved prefs.</summary>
		public static void Start (int level) {
			events.Clear ();
			screen.Clear ();
			ended = false;
			now = 0;
			Time.timeScale = 1.0f;
			Time.fixedDeltaTime = 0.02f;
			Social.Active = null;
			Load (level);
		}

		public static void Frame () {
			now += 0.02 * Time.timeScale;
			drawing = new List<string> ();
			Send ("Update");
			for (int i = 0; i < invokes.Count; i++) {
				if (invokes [i].Key <= now + 1e-6) {
					System.Action call = invokes [i].Value;
					invokes.RemoveAt (i--);
					call ();
				}
			}
			// Unity calls OnGUI at least twice a frame, for layout and repaint, plus once per
			// input event, but this stub calls it once.
			Send ("OnGUI");
			screen = drawing;
			Sound ();
			if (load != 0)
				Load (load);
		}

		public static void Press (KeyCode pressed) {
			key = pressed;
			Frame ();
			key = KeyCode.None;
		}

		/// <summary>Clicks the first button drawn with that style in the next frame; false when none took it.</summary>
		public static bool Click (string style) {
			click = style;
			Frame ();
			bool taken = click == null;
			click = null;
			return taken;
		}

		internal static void Hear (AudioSource source, string sound) {
			heard.Add (new KeyValuePair<AudioSource, string> (source, sound));
		}

		static void Sound () {
			bool listening = objects.Exists (o => o.components.Exists (c => c is AudioListener listener && listener.enabled));
			foreach (KeyValuePair<AudioSource, string> sound in heard)
				if (listening && sound.Key && sound.Key.enabled && sound.Key.volume > 0)
					Print (sound.Value);
			heard.Clear ();
		}

		static void Load (int level) {
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			invokes.Clear ();
			heard.Clear ();
			load = 0;
			scenes [level] ();
			Application.loadedLevel = level;
			Print ("scene " + level + " loaded");
			Send ("Awake");
			Send ("Start");
			Sound ();
		}

		static void Send (string message) {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour behaviour)
						behaviours.Add (behaviour);
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled || message == "Awake")
					behaviour.Send (message);
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (System.Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress (string achievementID, double progress, System.Action<bool> callback);
		void ReportScore (long score, string board, System.Action<bool> callback);
		void ShowAchievementsUI ();
		void ShowLeaderboardUI ();
	}
}
