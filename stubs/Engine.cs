// Stand-in for the Unity engine's player loop and its small services (UnityEngine.Application, Time,
// PlayerPrefs, WaitForSeconds): Engine holds the scene and runs one frame at a time in Unity's
// order; the start registers the scene builders and calls Frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;

		public static readonly List<GameObject> Scene = new List<GameObject>();

		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		internal static string PendingLevel;

		static readonly Dictionary<GameObject, double> Doomed = new Dictionary<GameObject, double>();

		static double Clock;

		/// <summary>
		/// Start where due, FixedUpdate and the physics step unless time stands still, Update,
		/// OnGUI, the destroys that are due, then a level that was asked for.
		/// </summary>
		public static void Frame()
		{
			GUI.Calls.Clear();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.Started)
				{
					behaviour.Started = true;
					Send(behaviour, "Start", null);
				}
			}
			if (Time.timeScale > 0f)
			{
				SendAll("FixedUpdate");
				Rigidbody.Simulate();
			}
			SendAll("Update");
			SendAll("OnGUI");
			GUI.Click = null;
			Clock += Time.deltaTime;
			foreach (GameObject go in Doomed.Where(d => d.Value <= Clock + 1e-4).Select(d => d.Key).ToList())
			{
				Doomed.Remove(go);
				Send(go, "OnDestroy", null);
				Remove(go);
			}
			if (PendingLevel != null)
			{
				Load(PendingLevel);
			}
		}

		/// <summary>
		/// Ends the scene, sending OnDestroy while its objects can still be found, and builds the
		/// named one.
		/// </summary>
		public static void Load(string level)
		{
			PendingLevel = null;
			List<GameObject> old = Scene.ToList();
			old.ForEach(go => Send(go, "OnDestroy", null));
			old.ForEach(Remove);
			Doomed.Clear();
			Scenes[level]();
		}

		internal static void RequestDestroy(GameObject go, float delay)
		{
			double due = Clock + delay;
			if (!Doomed.TryGetValue(go, out double earlier) || due < earlier)
			{
				Doomed[go] = due;
			}
		}

		static void Remove(GameObject go)
		{
			Scene.Remove(go);
			go.Destroyed = true;
			go.Components.ForEach(c => c.Destroyed = true);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return Scene.ToList().SelectMany(go => go.Components.OfType<MonoBehaviour>().ToList());
		}

		static void SendAll(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				Send(behaviour, message, null);
			}
		}

		internal static void Send(GameObject go, string message, object argument)
		{
			foreach (MonoBehaviour behaviour in go.Components.OfType<MonoBehaviour>().ToList())
			{
				Send(behaviour, message, argument);
			}
		}

		/// <summary>
		/// A script's exception is written to stderr and the frame goes on, as in Unity.
		/// </summary>
		static void Send(MonoBehaviour behaviour, string message, object argument)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || behaviour.Destroyed)
			{
				return;
			}
			try
			{
				method.Invoke(behaviour, argument == null ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(behaviour.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}
	}

	public enum SystemLanguage
	{
		English,
		Russian,
		Unknown
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
				case "ru":
					return SystemLanguage.Russian;
				case "en":
					return SystemLanguage.English;
				default:
					return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.PendingLevel = name;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime
		{
			get { return Engine.Step * timeScale; }
		}
	}

	/// <summary>
	/// Kept as key=value lines in PlayerPrefs.txt in the working folder, written on every change.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		public static int GetInt(string key, int defaultValue)
		{
			return Read().TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> all = Read();
			all[key] = value;
			File.WriteAllLines(FileName, all.Select(pair => pair.Key + "=" + pair.Value));
		}

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(FileName))
			{
				return new Dictionary<string, int>();
			}
			return File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}
	}

	/// <summary>
	/// Nothing runs coroutines here; Map's only coroutine is never started.
	/// </summary>
	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
