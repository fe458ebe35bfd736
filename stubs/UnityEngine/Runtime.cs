// Stand-in for the engine's runtime services: Time, PlayerPrefs (kept in a file under
// persistentDataPath), Application, SceneManager, Debug, Screen and SystemInfo. What a phone would
// report is set by the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = new Dictionary<string, string>();
					if (File.Exists(loadedFrom))
						foreach (string line in File.ReadAllLines(loadedFrom))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0)
								values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Values.TryGetValue(key, out string v) && v.StartsWith("f") && float.TryParse(v.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Values[key] = "f" + value.ToString("R", CultureInfo.InvariantCulture); }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (var pair in Values)
				lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(FilePath, lines);
		}

		/// <summary>The saved keys and values, for the host's prefs command.</summary>
		public static IEnumerable<KeyValuePair<string, string>> All() { return Values; }
	}

	public enum SystemLanguage { English, Russian, Unknown }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, Android, IPhonePlayer }
	public enum UserAuthorization { WebCam = 1, Microphone = 2 }

	public static class Application
	{
		public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "ghost-game");
		public static string streamingAssetsPath { get; set; } = "StreamingAssets";
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		/// <summary>Whether the player grants the camera when asked; set by the host.</summary>
		public static bool cameraGranted = true;
		static bool cameraAsked;

		public static NetworkReachability internetReachability
		{
			get
			{
				foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
					if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
						&& nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
						return NetworkReachability.ReachableViaLocalAreaNetwork;
				return NetworkReachability.NotReachable;
			}
		}

		public static string loadedLevelName { get { return Engine.LoadedScene; } }

		public static void LoadLevel(string name) { Engine.RequestScene(name); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
		}

		public static AsyncOperation RequestUserAuthorization(UserAuthorization mode)
		{
			cameraAsked = true;
			return new AsyncOperation();
		}

		/// <summary>
		/// The mode is ignored, so one request and cameraGranted answer for both camera and
		/// microphone, unlike Unity, which tracks each separately.
		/// </summary>
		public static bool HasUserAuthorization(UserAuthorization mode) { return cameraAsked && cameraGranted; }
	}

	public static class Debug
	{
		/// <summary>Where the log goes; the host prints it.</summary>
		public static Action<string> Sink = Console.WriteLine;

		public static void Log(object message) { Sink(Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void LogError(object message) { Sink("Error: " + message); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static int sleepTimeout;
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope { get; set; } = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.RequestScene(sceneName); }
	}
}
