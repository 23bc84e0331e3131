/*
 * Play Game1 through the frame loop, 0.02 seconds a frame: splash and banner, score and HUD,
 * pause, moves by keys and swipes, doors that build and drop map batches, crates and their limits,
 * zombie hits, death and the game-over screen. Events are staged by copying the map's prefabs just
 * ahead of the player.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	[Fact]
	public void SplashShowsTheBannerForFourSecondsThenTheStartButton()
	{
		Engine.Load("Game1");
		// 195 frames are 3.9 s, still within the banner's four seconds; 10 more reach 4.1 s.
		Run(195);
		AdMobPlugin ads = GameObject.Find("AdMobPlugin").GetComponent<AdMobPlugin>();
		Assert.True(ads.Shown);
		Assert.Empty(GUI.Calls);
		Run(10);
		Assert.False(ads.Shown);
		Assert.Equal("StartButtonGui", GUI.Calls.Single().Style);
	}

	[Fact]
	public void RunScoresByTheMultiplierAndShowsTheHud()
	{
		PlayerPrefs.SetInt("MultiGlobal", 3);
		PlayerPrefs.SetInt("Health", 2);
		StartRun();
		Run(100);
		Assert.True(Player.position.z > 1f);
		// Score is the multiplier times the rounded z plus one: at z 4.4 that is 3 × 5 = 15.
		Assert.Equal(3 * (Mathf.RoundToInt(Player.position.z) + 1), Data.Score);
		Assert.Equal(new[] { Data.Score.ToString(), "x3" }, Texts("Box"));
		Assert.Equal(new[] { "0", "0", "0" }, Texts("Label"));
		// Five life slots: two lit for Health 2, three dark.
		Assert.Equal(2, GUI.Calls.Count(call => call.Style == "LifeGUIOn"));
		Assert.Equal(3, GUI.Calls.Count(call => call.Style == "LifeGUIOff"));
	}

	[Fact]
	public void PauseButtonStopsAndResumesTheRun()
	{
		StartRun();
		Run(50);
		Click("PauseButtonGUI");
		// Read after the pause click's frame, so the paused frames must leave z exactly as is.
		float z = Player.position.z;
		Run(50);
		Assert.True(Data.Pause);
		Assert.Equal(z, Player.position.z);
		Click("PauseButtonGUI");
		Run(10);
		Assert.True(Player.position.z > z);
	}

	[Fact]
	public void KeysChangeLanesJumpAndDrop()
	{
		Moves(() => Input.Horizontal = -1f, () => Input.Horizontal = 1f, () => Input.Vertical = 1f, () => Input.Vertical = -1f);
	}

	[Fact]
	public void SwipesChangeLanesJumpAndDrop()
	{
		Moves(() => Swipe(-200f, 0f), () => Swipe(200f, 0f), () => Swipe(0f, 200f), () => Swipe(0f, -200f));
	}

	static void Swipe(float x, float y)
	{
		// Began at the centre of the 1280×720 screen for one frame; the Ended touch, 200 away on
		// one axis, above the scene's 50 minimum, is left for Press's frame.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(640f, 360f) } };
		Run(1);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(640f + x, 360f + y) } };
	}

	/// <summary>
	/// Each move is input for one frame; a drop lands well before a plain jump does.
	/// </summary>
	static void Moves(Action left, Action right, Action up, Action down)
	{
		StartRun();
		Press(left, 60);
		// One move left takes the player from 0.7 to -0.7, checked to three decimals.
		Assert.Equal(-0.7f, Player.position.x, 3);
		Press(right, 60);
		Assert.Equal(0.7f, Player.position.x, 3);
		Press(up, 30);
		Assert.True(Player.position.y > 1f);
		Assert.Equal("falling", Player.GetComponent<Animation>().Playing);
		// The drop lands within 15 frames, with y back near 0 and the run animation again.
		Press(down, 15);
		Assert.Equal(0f, Player.position.y, 1);
		Assert.Equal("run", Player.GetComponent<Animation>().Playing);
	}

	static void Press(Action input, int frames)
	{
		input();
		Run(1);
		Input.Horizontal = 0f;
		Input.Vertical = 0f;
		Input.touches = new Touch[0];
		Run(frames);
	}

	[Fact]
	public void PassingADoorBuildsTheNextBatchAndLeavingItRemovesTheOld()
	{
		PlayerPrefs.SetInt("Health", 5);
		PlayerPrefs.SetInt("SpeedGlobal", 7);
		StartRun();
		// Taken before running, as the first batch is later destroyed.
		Transform[] batch = Engine.Scene.Where(go => go.name.StartsWith("Element")).Select(go => go.transform).ToArray();
		Animation door = Engine.Scene.Single(go => go.GetComponent<AutoDoor>() != null).GetComponent<Animation>();
		RunUntil(() => Data.Speed > 2f, 1500);
		Assert.Equal(2.07f, Data.Speed, 4);
		Assert.Equal("AutoDoor", door.Playing);
		Run(1);
		Assert.Equal(2, Engine.Scene.Count(go => go.GetComponent<AutoDoor>() != null));

		// door compares equal to null once its object is destroyed, yet its Playing field is still
		// read below.
		RunUntil(() => door == null, 100);
		Assert.Equal("AutoDoorClose", door.Playing);
		Assert.All(batch, piece => Assert.True(piece == null));
		Assert.Equal(3, Engine.Scene.Count(go => go.name.StartsWith("Element")));
	}

	[Fact]
	public void CratesRaiseTheirCounts()
	{
		StartRun();
		Data.Speed = 3f;
		Ahead(Map.Case, 1.5f);
		Ahead(Map.MultiCase, 3f);
		Ahead(Map.SpeedCase, 4.5f);
		RunUntil(() => Player.position.z > 5.5f, 500);
		// 20 frames, 0.4 s, outlast Case's 0.3 s destroy delay, so no picked Case copy is left.
		Run(20);
		Assert.Equal(new[] { 1, 1, 1, 2 }, new[] { Data.NumCase, Data.NumMiltiCase, Data.NumSpeedCase, Data.MultiGlobal });
		// From 3, the speed crate lowers Speed by 0.25.
		Assert.Equal(2.75f, Data.Speed, 4);
		Assert.Equal(new[] { "Button", "PickUp", "PickUp", "PickUp" }, AudioSource.Played);
		Assert.Equal(new[] { "1", "1", "1" }, Texts("Label"));
		Assert.DoesNotContain(Engine.Scene, go => go.name.StartsWith("Case(") && go.transform.position.z < 5f);
	}

	[Fact]
	public void MultiplierStopsAt100AndSpeedAt2()
	{
		PlayerPrefs.SetInt("MultiGlobal", 100);
		StartRun();
		Data.Speed = 2.1f;
		Ahead(Map.MultiCase, 1.5f);
		Ahead(Map.SpeedCase, 3f);
		RunUntil(() => Data.NumSpeedCase == 1, 500);
		Assert.Equal(100, Data.MultiGlobal);
		// 2.1 is lowered only to 2, not below.
		Assert.Equal(2f, Data.Speed);
	}

	[Fact]
	public void ZombieTakesALifeAndTheLastEndsTheRun()
	{
		PlayerPrefs.SetInt("Health", 3);
		StartRun();
		Zombie(2f);
		RunUntil(() => Data.Health == 2, 200);
		Assert.Equal(2, PlayerPrefs.GetInt("Health", 0));
		Assert.True(Data.Alive);

		Data.Health = 1;
		Zombie(2f);
		RunUntil(() => !Data.Alive, 200);
		// The last hit leaves the saved Health at 1 and plays HitClip then DeathClip.
		Assert.Equal(1, PlayerPrefs.GetInt("Health", 0));
		Assert.Equal(new[] { "Button", "HitClip", "HitClip", "DeathClip" }, AudioSource.Played);
		float z = Player.position.z;
		Run(20);
		Assert.True(Player.position.z > z);
		Transform camera = GameObject.Find("Main Camera").transform;
		// After death the camera sits 1.5 ahead of the player in z and faces back along -z.
		Assert.Equal(Player.position.z + 1.5f, camera.position.z, 3);
		Assert.True((camera.rotation * new Vector3(0f, 0f, 1f)).z < 0f);
	}

	[Fact]
	public void GameOverSavesTotalsOnceAndSellsLives()
	{
		PlayerPrefs.SetInt("Case", 600);
		PlayerPrefs.SetInt("Record", 2);
		StartRun();
		Data.NumCase = 10;
		Zombie(2f);
		RunUntil(() => !Data.Alive, 200);
		Run(10);
		// 600 saved plus this run's 10, still 610 after ten more frames, so the totals are added
		// once.
		Assert.Equal(610, PlayerPrefs.GetInt("Case", 0));
		Assert.Equal(Data.Score, PlayerPrefs.GetInt("Record", 0));
		Assert.True(Data.Score > 2);

		Click("HeartButtonGUI");
		Click("HeartButtonGUI");
		Data.Health = 5;
		Data.NumCaseAll = 1000;
		Click("HeartButtonGUI");
		// The first buy costs 500 (610 to 110) and raises Health to 2; the second is refused with
		// 110 crates, and the third, at Health 5, saves nothing despite 1000 crates.
		Assert.Equal(new[] { 110, 2 }, new[] { PlayerPrefs.GetInt("Case", 0), PlayerPrefs.GetInt("Health", 0) });
		Assert.Equal(new[] { "Button", "ErrorBut", "ErrorBut" }, AudioSource.Played.Skip(AudioSource.Played.Count - 3));

		Click("RestartGUI");
		Assert.Equal(0, Data.Score);
		Run(205);
		Click("StartButtonGui");
		// Forcing Alive off brings the game-over screen with its menu button.
		Data.Alive = false;
		Run(1);
		Click("MenuGUI");
		Assert.NotNull(GameObject.Find("MainMenu"));
	}
}
