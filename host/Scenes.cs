// Part of the start: builds the "Menu" and "Game1" scenes that Unity would load from scene files,
// with each script's inspector values. GUIStyles, textures and clips are blank placeholders named
// after their fields.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Stores the builders, not their results, so each Engine.Load runs one again and builds fresh
	/// objects.
	/// </summary>
	public static void Register()
	{
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["Game1"] = Game1;
	}

	static void Menu()
	{
		Add<Prop>(new GameObject("Prop"));
		GameObject menu = new GameObject("MainMenu");
		Add<MainMenuGUI>(menu);
		Add<AudioSource>(menu);
		Add<Localization>(menu);
		// A bare Player lets the host's unguarded lookup of Player work on the menu.
		new GameObject("Player");
	}

	static void Game1()
	{
		GameObject prop = new GameObject("Prop");
		Add<Prop>(prop);
		Add<Localization>(prop);

		GameObject player = new GameObject("Player");
		// The tag Case's OnTriggerEnter checks before counting a crate.
		player.tag = "Player";
		player.transform.position = new Vector3(0.7f, 0f, 0f);
		Add<WASD>(player).LRSpeed = 500f;
		Swipe swipe = Add<Swipe>(player);
		swipe.minSwipeDistX = 50f;
		swipe.minSwipeDistY = 50f;
		Add<Rigidbody>(player).drag = 0.5f;
		// Solid, 2 high, centred 1 above the origin, so the box's bottom is the player's y and it
		// rests at y 0 on the floor.
		Box(player, new Vector3(0f, 1f, 0f), new Vector3(0.5f, 2f, 0.5f), false);
		Add<Animation>(player);
		Add<AudioSource>(player);

		Map map = Add<Map>(new GameObject("Map"));
		map.IsCreateEnabled = true;
		map.SizeMap = 3;
		map.Player = player.transform;
		map.Element = new[] { Piece("Element", 0f), Piece("ElementZombieLeft", -0.75f), Piece("ElementZombieRight", 0.75f) };
		GameObject door = Prefab("Door", "Door");
		Box(door, new Vector3(0f, 1.5f, 0f), new Vector3(3f, 3f, 0.2f), true);
		Add<Animation>(door);
		Add<AutoDoor>(door);
		map.Door = door.transform;
		map.Case = Crate<Case>("Case");
		map.MultiCase = Crate<MultyCase>("MultiCase");
		map.SpeedCase = Crate<SpeedCase>("SpeedCase");

		Add<AdMobPlugin>(new GameObject("AdMobPlugin"));
		GameObject splash = new GameObject("Splash");
		Add<Loading>(splash);
		Add<GUITexture>(splash);
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0.7f, 2f, -1.5f);
		Add<PlayerCamera>(camera).Player = player.transform;
		GameObject gui = new GameObject("GUI");
		Add<GamePlayGUI>(gui);
		Add<AudioSource>(gui);
		// Solid floor 1 thick centred at y -0.5, so its top is y 0; a million long in z.
		Box(new GameObject("Floor"), new Vector3(0f, -0.5f, 0f), new Vector3(10f, 1f, 1000000f), false);
	}

	/// <summary>
	/// A corridor piece, with a zombie in the lane at x when x is not 0.
	/// </summary>
	static Transform Piece(string name, float x)
	{
		GameObject piece = Prefab(name, x == 0f ? "Untagged" : "Enemy");
		if (x != 0f)
		{
			// A trigger 5 ahead of the piece's origin in z, so Enemy pieces carry their zombie
			// with them.
			Box(piece, new Vector3(x, 1f, 5f), new Vector3(0.5f, 2f, 0.5f), true);
		}
		return piece.transform;
	}

	static Transform Crate<T>(string name) where T : Component, new()
	{
		GameObject crate = Prefab(name, "Untagged");
		Box(crate, new Vector3(0f, 0f, 0f), new Vector3(0.5f, 0.5f, 0.5f), true);
		Add<T>(crate);
		Add<AudioSource>(crate);
		return crate.transform;
	}

	static GameObject Prefab(string name, string tag)
	{
		GameObject prefab = new GameObject(name);
		prefab.tag = tag;
		// Taken back out of Engine.Scene at once, so the frame loop and physics skip the original;
		// only copies take part.
		Engine.Scene.Remove(prefab);
		return prefab;
	}

	static void Box(GameObject go, Vector3 center, Vector3 size, bool trigger)
	{
		BoxCollider box = Add<BoxCollider>(go);
		box.center = center;
		box.size = size;
		box.isTrigger = trigger;
	}

	static T Add<T>(GameObject go) where T : Component, new()
	{
		T component = go.AddComponent<T>();
		// Every public field typed AudioClip, Texture or GUIStyle gets a blank named after the
		// field: Case.PickUp becomes a clip named PickUp, which is what AudioSource.Played
		// records.
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			// Exact type match: a field typed as a subclass of these is left unset.
			if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Texture) || field.FieldType == typeof(GUIStyle))
			{
				object blank = Activator.CreateInstance(field.FieldType);
				field.FieldType.GetField("name").SetValue(blank, field.Name);
				field.SetValue(component, blank);
			}
		}
		return component;
	}
}
