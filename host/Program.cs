// The start: does the host's part that Unity's player would, on the engine stand-in in stubs/. It
// loads "Menu" and reads commands from standard input, one a line, printing what the last frame
// showed after each run of frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Printed for an unknown command or key letter, an empty line, a missing argument or a number
	/// that does not parse.
	/// </summary>
	const string Usage = "commands: frames N | click X Y | key a|d|w|s | swipe X0 Y0 X1 Y1";

	/// <summary>
	/// Each swipe queues two touch arrays, Began then Ended; Run hands out one per frame, so a
	/// swipe takes two frames, which may fall in separate frames commands.
	/// </summary>
	static readonly Queue<Touch[]> Touches = new Queue<Touch[]>();

	static void Main()
	{
		// Must come before Load, which finds the scene builder by name in Engine.Scenes.
		Scenes.Register();
		Engine.Load("Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (words.Length > 0 ? words[0] : "")
				{
				case "frames":
					Run(int.Parse(words[1]));
					break;
				case "click":
					// Runs no frame: the click waits for the next frames command, where the first
					// button containing it takes it.
					GUI.Click = Point(words, 1);
					break;
				case "key" when words[1] == "a" || words[1] == "d":
					Input.Horizontal = words[1] == "a" ? -1f : 1f;
					break;
				case "key" when words[1] == "w" || words[1] == "s":
					Input.Vertical = words[1] == "w" ? 1f : -1f;
					break;
				case "swipe":
					Touches.Enqueue(new[] { new Touch { phase = TouchPhase.Began, position = Point(words, 1) } });
					Touches.Enqueue(new[] { new Touch { phase = TouchPhase.Ended, position = Point(words, 3) } });
					break;
				default:
					Console.WriteLine(Usage);
					break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				// Only these two are swallowed; any other exception leaves Main and ends the
				// program.
				Console.WriteLine(Usage);
			}
		}
	}

	static Vector2 Point(string[] words, int first)
	{
		// InvariantCulture, so "1.5" parses the same whatever the machine's culture.
		return new Vector2(float.Parse(words[first], CultureInfo.InvariantCulture), float.Parse(words[first + 1], CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// A key or a touch holds for one frame only.
	/// </summary>
	static void Run(int frames)
	{
		AudioSource.Played.Clear();
		for (int i = 0; i < frames; i++)
		{
			// An empty array when nothing is queued, so scripts see touchCount 0.
			Input.touches = Touches.Count > 0 ? Touches.Dequeue() : new Touch[0];
			Engine.Frame();
			// Reset after every frame, the first included, so later frames of the same command see
			// no key.
			Input.Horizontal = 0f;
			Input.Vertical = 0f;
		}
		// Printed once at the end; Frame clears GUI.Calls each time, so the GUI lines are the last
		// frame's only.
		Show();
	}

	static void Show()
	{
		AdMobPlugin ads = Find<AdMobPlugin>("AdMobPlugin");
		if (ads != null && ads.Shown)
		{
			Console.WriteLine("ad banner shown");
		}
		GUITexture splash = Find<GUITexture>("Splash");
		if (splash != null)
		{
			Console.WriteLine("GUITexture Splash " + splash.pixelInset);
		}
		GUI.Calls.ForEach(Console.WriteLine);
		if (AudioSource.Played.Count > 0)
		{
			Console.WriteLine("sounds: " + string.Join(", ", AudioSource.Played));
		}
		// Not null-checked: both scene builders make an object named Player; on the menu it has no
		// Animation, so only its position prints.
		Transform player = GameObject.Find("Player").transform;
		Animation animation = player.GetComponent<Animation>();
		Transform camera = Find<Transform>("Main Camera");
		Console.WriteLine("player " + player.position + (animation != null ? " " + animation.Playing : "")
			+ (camera != null ? "; camera " + camera.position + " facing " + camera.rotation * new Vector3(0f, 0f, 1f) : ""));
	}

	static T Find<T>(string name) where T : Component
	{
		GameObject go = GameObject.Find(name);
		return go == null ? null : go.GetComponent<T>();
	}
}
