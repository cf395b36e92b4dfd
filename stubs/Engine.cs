// Stand-in for the rest of the Unity engine that the scripts call: Time, Application, Screen,
// Input and touches, Debug, PlayerPrefs (kept in a plain file), immediate-mode GUI buttons,
// sprites, audio without a device, particles and trails, the camera and WWW.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum SystemLanguage { English, Russian, Unknown }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Time
	{
		static float scale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		/// <summary>Never below 0; 0 stops FixedUpdate and scaled time.</summary>
		public static float timeScale { get => scale; set => scale = Math.Max(0, value); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static SystemLanguage systemLanguage => Host.Language;
		public static NetworkReachability internetReachability => Host.Network ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) => Host.RequestLoad(index);
		public static void LoadLevel(string name) => Host.RequestLoad(name);
		public static void OpenURL(string url) => Host.OpenedUrls.Add(url);
	}

	public static class Screen
	{
		public static int width => 1080;
		public static int height => 1920;
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public Touch(Vector2 position, TouchPhase phase, Vector2 deltaPosition = default)
		{ this.position = position; this.phase = phase; this.deltaPosition = deltaPosition; }
	}

	public static class Input
	{
		public static int touchCount => Host.touches.Length;
		public static Touch GetTouch(int i) => Host.touches[i];
		public static Touch[] touches => Host.touches.ToArray();
	}

	public static class Debug
	{
		public static void Log(object m) => Console.Error.WriteLine(m);
		public static void LogWarning(object m) => Console.Error.WriteLine("warning: " + m);
		public static void LogError(object m) => Console.Error.WriteLine("error: " + m);
	}

	/// <summary>Saved values, kept in a plain file (Host.PrefsPath) so that progress survives a restart.</summary>
	public static class PlayerPrefs
	{
		internal static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "cargame", "prefs.txt");
		internal static bool loaded, dirty;
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static Dictionary<string, object> Values
		{
			get
			{
				if (loaded) return values;
				loaded = true;
				values.Clear();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path))
					{
						var p = line.Split('\t');
						if (p.Length < 3) continue;
						values[p[0]] = p[1] == "i" ? int.Parse(p[2]) : p[1] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)string.Join("\t", p.Skip(2));
					}
				return values;
			}
		}

		static void Set(string key, object v) { Values[key] = v; dirty = true; }
		public static void SetInt(string key, int v) => Set(key, v);
		public static void SetFloat(string key, float v) => Set(key, v);
		public static int GetInt(string key, int def = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : def;
		public static float GetFloat(string key, float def = 0) => Values.TryGetValue(key, out var v) && v is float f ? f : def;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteAll() { Values.Clear(); dirty = true; }

		public static void Save()
		{
			if (!dirty) return;
			dirty = false;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllLines(path, Values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t"
				+ (kv.Value is float f ? f.ToString(CultureInfo.InvariantCulture) : kv.Value.ToString())));
		}
	}

	public class GUIStyle { }

	/// <summary>Immediate-mode GUI: a button takes the touch that begins inside it this frame; the first one uses it up.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static bool Button(Rect r, string text) => Click(r);
		public static bool Button(Rect r, string text, GUIStyle style) => Click(r);
		public static bool Button(Rect r, Texture image) => Click(r);
		public static bool Button(Rect r, Texture image, GUIStyle style) => Click(r);
		public static void DrawTexture(Rect r, Texture image) { }

		static bool Click(Rect r)
		{
			if (Host.clickUsed) return false;
			foreach (var t in Host.touches)
				if (t.phase == TouchPhase.Began && r.Contains(new Vector2(t.position.x, Screen.height - t.position.y)))
					return Host.clickUsed = true;
			return false;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer { public float widthMultiplier = 1; public float time = 1; }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	public class AudioClip : Object { public float length = 1; }

	/// <summary>Audio without a device: a clip counts as playing until its length has passed in real time.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		float endsAt = -1;
		public bool isPlaying => clip != null && Time.realtimeSinceStartup < endsAt;
		public float time;
		public void Play() { if (clip != null) endsAt = Time.realtimeSinceStartup + clip.length; }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
	}


	public class AudioLowPassFilter : Behaviour { public float cutoffFrequency = 5000; }
	public class AudioHighPassFilter : Behaviour { public float cutoffFrequency = 5000; }

	/// <summary>A download of the given address; there is no network here, so it ends at once with an error.</summary>
	public class WWW : IDisposable
	{
		public string url;
		public WWW(string url) { this.url = url; }
		public string error => "no network in the stand-in engine";
		public string text => "";
		public void Dispose() { }
	}
}
