// Stand-in for the Unity engine: time, input, application, resources, saved prefs, animation,
// audio and immediate-mode GUI, as plain state. No renderer, no sound device, no browser.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine {

	public static class Time {
		/// <summary>Scaled time; inside FixedUpdate deltaTime is the fixed step.</summary>
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode { None, Space, Escape, K, F3 }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Host.down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Host.up.Contains(key); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int seed { set { random = new System.Random(value); } }
		/// <summary>The maximum is excluded; the minimum comes back when both are equal.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum RuntimePlatform { Android, IPhonePlayer, WP8Player, WindowsPlayer }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public static class Application {
		/// <summary>The game is built for phones: Android unless the host or a test sets another.</summary>
		public static RuntimePlatform platform { get; set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.pendingLevel = index; }

		public static AsyncOperation LoadLevelAsync(int index) {
			AsyncOperation op = new AsyncOperation { level = index };
			Host.loads.Add(op);
			return op;
		}

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public class AsyncOperation : YieldInstruction {
		internal int level;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Resources {
		public static Object Load(string path) { return Host.Load(path); }
	}

	/// <summary>Kept in the file named by PLAYERPREFS (playerprefs.txt by default).</summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> prefs;

		static string FilePath {
			get { string path = Environment.GetEnvironmentVariable("PLAYERPREFS"); return string.IsNullOrEmpty(path) ? "playerprefs.txt" : path; }
		}

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null)
					prefs = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
				return prefs;
			}
		}

		internal static void Reload() { prefs = null; }
		public static void SetString(string key, string value) { Prefs[key] = value; }
		public static string GetString(string key) { string value; return Prefs.TryGetValue(key, out value) ? value : ""; }
		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs)); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public class Camera : Behaviour {
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main {
			get { return Host.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class AudioClip : Object {
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { }
	}

	/// <summary>Parameters are kept; clips don't play. Their animation events are what the host adds:
	/// a method sent to the object after a delay, when a trigger is set, or (trigger null) when
	/// the animator is enabled.</summary>
	public class Animator : Behaviour {
		[NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		List<(string trigger, string method, float delay)> events = new List<(string, string, float)>();

		public void AddEvent(string trigger, string method, float delay) { events.Add((trigger, method, delay)); }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; Play(name); }
		internal override void OnEnabled() { Play(null); }

		void Play(string trigger) {
			foreach (var e in events.Where(e => e.trigger == trigger))
				Host.animationEvents.Add((this, e.method, Host.realTime + e.delay));
		}
	}

	public static class GUILayout {
		public static void Label(string text) { Host.Gui.Add(text); }
		/// <summary>True in the frame that the host clicks its label.</summary>
		public static bool Button(string text) { Host.Gui.Add("[" + text + "]"); return Host.guiClick == text; }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}
}
