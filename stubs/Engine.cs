// Stand-in for the Unity engine's player loop and its static services (the host engine is not
// rebuilt). Engine is host-side, not Unity API: the host's part runs frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			float resumeAt;

			internal bool Step()
			{
				if (Engine.now < resumeAt)
					return true;
				if (!steps.MoveNext())
					return false;
				resumeAt = steps.Current is WaitForSeconds w ? Engine.now + w.seconds : Engine.now;
				return true;
			}
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(float due, MonoBehaviour target, MethodInfo method)> timers = new List<(float, MonoBehaviour, MethodInfo)>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static float now;
		internal static string levelToLoad;
		static readonly HashSet<string> pressed = new HashSet<string>();

		/// <summary>The host builds the scene of the level that has just loaded.</summary>
		public static Action<string> SceneLoaded;

		public static void PressKey(string key) => pressed.Add(key);

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Input.down.Clear();
			Input.down.UnionWith(pressed);
			pressed.Clear();

			var behaviours = objects.SelectMany(o => o.components.OfType<Behaviour>()).ToList();
			foreach (var b in behaviours.OfType<MonoBehaviour>().Where(b => b.gameObject.activeSelf && !b.awoken)) {
				b.awoken = true;
				b.Call("Awake");
			}
			foreach (var b in behaviours.OfType<MonoBehaviour>().Where(b => Live(b) && !b.started)) {
				b.started = true;
				b.Call("Start");
			}
			foreach (var b in behaviours.Where(b => Live(b) && (!(b is MonoBehaviour m) || m.started)))
				b.Tick();

			while (timers.Any(t => t.due <= now)) {
				var due = timers.Where(t => t.due <= now).OrderBy(t => t.due).First();
				timers.Remove(due);
				if (objects.Contains(due.target.gameObject))
					due.method.Invoke(due.target, null);
			}
			foreach (var r in routines.ToArray())
				if (!objects.Contains(r.owner.gameObject) || !r.Step())
					routines.Remove(r);

			objects.RemoveAll(o => o.destroyAt <= now);
			if (levelToLoad != null) {
				objects.Clear();
				timers.Clear();
				routines.Clear();
				Application.Loaded(levelToLoad);
				levelToLoad = null;
				SceneLoaded?.Invoke(Application.loadedLevelName);
			}
		}

		static bool Live(Behaviour b) => b.enabled && b.gameObject.activeSelf && objects.Contains(b.gameObject);

		public static void Reset()
		{
			objects.Clear();
			timers.Clear();
			routines.Clear();
			pressed.Clear();
			Input.down.Clear();
			now = 0;
			levelToLoad = null;
			SceneLoaded = null;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			PlayerPrefs.DeleteAll();
			AudioListener.pause = false;
			Application.Reset();
			Social.localUser.authenticated = false;
			admob.Admob.ready = false;
			Heyzap.HZInterstitialAd.ready = false;
			Advertisements.Advertisement.ready = false;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static readonly HashSet<string> down = new HashSet<string>();
		public static bool GetKeyDown(string name) => down.Contains(name);
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints are kept, and only in memory. Unity's PlayerPrefs persist between runs and
		/// also hold floats and strings.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		static readonly List<string> levels = new List<string>();
		public static string loadedLevelName = "";
		/// <summary>
		/// This is the order in which levels were first loaded during this run, not a
		/// build-settings index as in Unity.
		/// </summary>
		public static int loadedLevel => levels.IndexOf(loadedLevelName);

		public static void LoadLevel(string name) => Engine.levelToLoad = name;
		/// <summary>
		/// Only a level already loaded once can be reached by index, and any other index throws
		/// ArgumentOutOfRangeException. Unity takes the index from the build settings instead.
		/// </summary>
		public static void LoadLevel(int index) => Engine.levelToLoad = levels[index];

		internal static void Loaded(string name)
		{
			if (!levels.Contains(name))
				levels.Add(name);
			loadedLevelName = name;
		}

		internal static void Reset()
		{
			levels.Clear();
			loadedLevelName = "";
		}

		public static void OpenURL(string url) => Debug.Log("Application.OpenURL(" + url + ")");

		/// <summary>The renderer is not rebuilt: the screenshot is an empty placeholder file.</summary>
		public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, new byte[0]);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	/// <summary>Stand-in for the sign-in and achievements service: it is not rebuilt.</summary>
	public static class Social
	{
		public class LocalUser
		{
			public bool authenticated;

			/// <summary>
			/// Sign-in always succeeds at once here. The real service can fail or answer later.
			/// </summary>
			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				callback(true);
			}
		}

		public static readonly LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log($"Social.ReportProgress({achievementID}, {progress})");
			callback(localUser.authenticated);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log($"Social.ReportScore({score}, {board})");
			callback(localUser.authenticated);
		}
	}
}
