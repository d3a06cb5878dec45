// The start: plays the host's part for the level-complete screen. It builds the screen's named objects,
// adds the game's scripts as the scene holds them, runs the finished level (the argument, 5 by default),
// prints the results, then clicks Home as a player would and prints the level loaded.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// A non-numeric argument makes int.Parse throw before any object exists.
int level = args.Length > 0 ? int.Parse(args[0]) : 5;
PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, level);
// Both statics are set before Build, because AddComponent runs each script's Awake there and Start
// follows on the first frame.
Leveltarget.Scoretoassign = 2001;
Motorcycle_Controller.score = 300;
Levelcompletenew screen = LevelCompleteScreen.Build(level);
// Six seconds at 1/64 second a frame is about 384 frames of Update calls and due timers.
Host.Run(6);
Console.WriteLine("Level score: " + screen.Levelscoretxt.text + ", flip score: " + screen.Flipscoertxt.text
	+ ", time bonus: " + screen.Timebounstxt.text + ", total: " + screen.Totalscoretxt.text);
Console.WriteLine("LevelsUnlocked: " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + ", Earnedcash: " + PlayerPrefs.GetInt(gameEnum.Earnedcash));
// Click presses in one frame and releases in the next, so GetMouseButtonDown and then
// GetMouseButtonUp are each true for one frame.
Host.Click(LevelCompleteScreen.ScreenPoint("Home"));
Host.Run(0.3f);
Console.WriteLine("Level loaded: " + Application.loadedLevelName);

public static class LevelCompleteScreen {

	/// <summary>
	/// Home and Moregames share a point, as do Replay and Share; Raycast then keeps whichever it
	/// meets first, since only a strictly nearer hit replaces one.
	/// </summary>
	static Dictionary<string, Vector3> buttons = new Dictionary<string, Vector3> {
		{ "Home", new Vector3(20, -2, 0) }, { "Next", new Vector3(20, -3, 0) }, { "Replay", new Vector3(20, -4, 0) },
		{ "Moregames", new Vector3(20, -2, 0) }, { "Share", new Vector3(20, -4, 0) }, { "Snaps", new Vector3(4.8f, 2, 0) },
		{ "Screenshotback", new Vector3(0, 10, 0) }, { "Rate_ME_OK", new Vector3(0, -5, 0) }, { "Rate_ME_Close", new Vector3(-3, 5, 0) }
	};

	/// <summary>
	/// HUD is built before the page, so Uihitcontroller.Mee is already set when the page's scripts
	/// wake.
	/// </summary>
	public static Levelcompletenew Build(int level) {
		Menu.Levelnumber = level;
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 1, -10);
		camera.AddComponent<Camera>();
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		new GameObject("HUD").AddComponent<Uihitcontroller>();
		GameObject page = new GameObject("NewLevelComplete");
		page.AddComponent<AudioSource>().clip = new AudioClip { length = 2 };
		Levelcompletenew screen = page.AddComponent<Levelcompletenew>();
		foreach (FieldInfo field in typeof(Levelcompletenew).GetFields())
			if (field.FieldType == typeof(GameObject))
				field.SetValue(screen, Part(field.Name));
			else if (field.FieldType == typeof(TextMesh))
				field.SetValue(screen, Part(field.Name).AddComponent<TextMesh>());
		return screen;
	}

	static GameObject Part(string field) {
		// Maps field names to scene names: Screenback becomes Screenshotback, and a field named
		// Rate_Me_OK becomes Rate_ME_OK, matching the button table.
		string name = field == "Screenback" ? "Screenshotback" : field.Replace("_Me_", "_ME_");
		GameObject part = new GameObject(name);
		part.AddComponent<SpriteRenderer>();
		if (buttons.ContainsKey(name)) {
			part.transform.position = buttons[name];
			part.AddComponent<Collider>();
		}
		return part;
	}

	public static Vector3 ScreenPoint(string name) {
		// With the camera at (0, 1, -10), Home at (20, -2, 0) projects to about (1887, 173, 10); a
		// name with no active object makes Find return null and this line throw.
		return Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);
	}
}
