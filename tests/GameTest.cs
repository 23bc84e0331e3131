using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, as Unity does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a first launch of the program: no saved values, time running, English.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		File.Delete("PlayerPrefs.txt");
		Time.timeScale = 1f;
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		AudioSource.Played.Clear();
		Scenes.Register();
	}

	protected static Prop Data
	{
		get { return GameObject.Find("Prop").GetComponent<Prop>(); }
	}

	protected static Transform Player
	{
		get { return GameObject.Find("Player").transform; }
	}

	protected static Map Map
	{
		get { return GameObject.Find("Map").GetComponent<Map>(); }
	}

	protected static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// Clicks the middle of the button drawn last frame with this style, in the next frame.
	/// </summary>
	protected static void Click(string style)
	{
		Rect rect = GUI.Calls.First(call => call.Kind == "Button" && call.Style == style).Rect;
		GUI.Click = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
		Run(1);
	}

	protected static string[] Texts(string kind)
	{
		return GUI.Calls.Where(call => call.Kind == kind).Select(call => call.Text).ToArray();
	}

	/// <summary>
	/// Loads the game, waits out the splash and presses start.
	/// </summary>
	protected static void StartRun()
	{
		Engine.Load("Game1");
		Run(205);
		Click("StartButtonGui");
	}

	protected static void RunUntil(System.Func<bool> done, int most)
	{
		for (int i = 0; i < most && !done(); i++)
		{
			Run(1);
		}
		Assert.True(done());
	}

	/// <summary>
	/// Puts a copy of the map's prefab ahead of the player, in the player's lane.
	/// </summary>
	protected static void Ahead(Transform prefab, float distance)
	{
		Object.Instantiate(prefab, new Vector3(Player.position.x, 1f, Player.position.z + distance), Quaternion.identity);
	}

	/// <summary>
	/// A corridor piece whose zombie stands in the player's lane, the given distance ahead.
	/// </summary>
	protected static void Zombie(float distance)
	{
		Transform piece = Map.Element.First(e => e.tag == "Enemy" && e.GetComponent<BoxCollider>().center.x > 0f);
		Object.Instantiate(piece, new Vector3(0f, 0f, Player.position.z + distance - 5f), Quaternion.identity);
	}
}
