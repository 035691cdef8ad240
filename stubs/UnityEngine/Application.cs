// Stands in for the Unity engine: Time (1/30 s a frame), Input (set by the start), Screen
// (1920 x 1080), Application, Debug and the log callback, Random, QualitySettings, GUI and the
// enums the scripts use.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Imitates the engine's frame clock, input, screen, settings, logging and random numbers as
	/// static state that the frame driver steps each frame and resets between runs. Each frame
	/// lasts exactly 1/30 s times timeScale, whatever real time passes, unlike the engine, which
	/// measures every frame.
	/// </summary>
	public static class Time
	{
		const float frameSeconds = 1f / 30f;
		static double now;
		static int frames;

		public static float timeScale = 1f;

		public static float deltaTime { get { return frameSeconds * timeScale; } }
		public static float unscaledDeltaTime { get { return frameSeconds; } }
		public static int frameCount { get { return frames; } }

		internal static double timeAsDouble { get { return now; } }

		internal static void beginFrame()
		{
			frames++;
			now += deltaTime;
		}

		internal static void reset()
		{
			now = 0;
			frames = 0;
			timeScale = 1f;
		}
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		internal static void beginFrame()
		{
			keysDown = new HashSet<KeyCode>(pendingKeys);
			pendingKeys.Clear();
		}

		internal static void reset()
		{
			pendingKeys.Clear();
			keysDown.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 by 1080 here, where the engine reports the real screen or window size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		/// <summary>A five-inch phone screen.</summary>
		public static float dpi { get { return 441f; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class QualitySettings
	{
		/// <summary>
		/// Only stored here; nothing waits for a vertical blank.
		/// </summary>
		public static int vSyncCount = 1;
	}

	public enum RuntimePlatform
	{
		OSXPlayer = 1, IPhonePlayer = 8, Android = 11
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch,
		English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic,
		Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
		Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese
	}

	public enum LogType { Error = 0, Log = 3, Exception = 4 }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static LogCallback logCallback;

		public static int targetFrameRate = -1;

		/// <summary>The phone build's platform.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(EngineHost.persistentDataPath);
				return EngineHost.persistentDataPath;
			}
		}

		public static string temporaryCachePath
		{
			get
			{
				string path = Path.Combine(Path.GetTempPath(), "game-cache-" + Environment.UserName);
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>Follows the machine's LANG (de_DE.UTF-8: German); English where it names no known language.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
				string code = lang.Split('_', '.', '@', '-')[0].ToLowerInvariant();
				SystemLanguage found;
				return languages.TryGetValue(code, out found) ? found : SystemLanguage.English;
			}
		}

		static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
		{
			{ "af", SystemLanguage.Afrikaans }, { "ar", SystemLanguage.Arabic }, { "eu", SystemLanguage.Basque },
			{ "be", SystemLanguage.Belarusian }, { "bg", SystemLanguage.Bulgarian }, { "ca", SystemLanguage.Catalan },
			{ "zh", SystemLanguage.Chinese }, { "cs", SystemLanguage.Czech }, { "da", SystemLanguage.Danish },
			{ "nl", SystemLanguage.Dutch }, { "en", SystemLanguage.English }, { "et", SystemLanguage.Estonian },
			{ "fo", SystemLanguage.Faroese }, { "fi", SystemLanguage.Finnish }, { "fr", SystemLanguage.French },
			{ "de", SystemLanguage.German }, { "el", SystemLanguage.Greek }, { "he", SystemLanguage.Hebrew },
			{ "hu", SystemLanguage.Hungarian }, { "is", SystemLanguage.Icelandic }, { "id", SystemLanguage.Indonesian },
			{ "it", SystemLanguage.Italian }, { "ja", SystemLanguage.Japanese }, { "ko", SystemLanguage.Korean },
			{ "lv", SystemLanguage.Latvian }, { "lt", SystemLanguage.Lithuanian }, { "nb", SystemLanguage.Norwegian },
			{ "no", SystemLanguage.Norwegian }, { "pl", SystemLanguage.Polish }, { "pt", SystemLanguage.Portuguese },
			{ "ro", SystemLanguage.Romanian }, { "ru", SystemLanguage.Russian }, { "sh", SystemLanguage.SerboCroatian },
			{ "sk", SystemLanguage.Slovak }, { "sl", SystemLanguage.Slovenian }, { "es", SystemLanguage.Spanish },
			{ "sv", SystemLanguage.Swedish }, { "th", SystemLanguage.Thai }, { "tr", SystemLanguage.Turkish },
			{ "uk", SystemLanguage.Ukrainian }, { "vi", SystemLanguage.Vietnamese },
		};

		/// <summary>Loads the start's scene of that name at the end of this frame.</summary>
		public static void LoadLevel(string name) { EngineHost.requestLevel(name); }

		/// <summary>
		/// Only prints the address, where the engine opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

		/// <summary>The one handler of log messages, errors and exceptions (null removes it).</summary>
		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }

		internal static void log(string condition, string stackTrace, LogType type)
		{
			LogCallback handler = logCallback;
			if (handler != null) handler(condition, stackTrace, type);
		}

		internal static void reset()
		{
			logCallback = null;
			targetFrameRate = -1;
			QualitySettings.vSyncCount = 1;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(text);
			Application.log(text, "", LogType.Log);
		}

		public static void LogError(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.Error.WriteLine("Error: " + text);
			Application.log(text, new System.Diagnostics.StackTrace(1, true).ToString(), LogType.Error);
		}

		public static void LogException(Exception exception)
		{
			string text = exception.GetType().Name + ": " + exception.Message;
			Console.Error.WriteLine("Exception: " + text + "\n" + exception.StackTrace);
			Application.log(text, exception.StackTrace ?? "", LogType.Exception);
		}
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		/// <summary>min inclusive, max exclusive (min if max is not above it).</summary>
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

		/// <summary>min and max inclusive.</summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					var v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f) return v;
				}
			}
		}
	}

	public static class GUI
	{
		/// <summary>Draws nothing.</summary>
		public static void Label(Rect position, string text) { }
	}
}
