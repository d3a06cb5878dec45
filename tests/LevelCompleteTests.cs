/*
 * Drives the level-complete screen that LevelCompleteScreen.Build makes for a level number. Each
 * test advances Host frames and presses named buttons at their screen points. It then reads
 * PlayerPrefs, text fields, active flags, the loaded level name and the Host log. PlayerPrefs set
 * before Build act as the saved progress the screen starts from. The last two tests instead build
 * a Swipe and GUI textures on bare objects.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests : SceneTest {

	/// <summary>
	/// Press and release take one frame each. The 0.3 s of frames after them lets timers and short
	/// moves started by the press come due before the next check.
	/// </summary>
	static void Click(string button) {
		Host.Click(LevelCompleteScreen.ScreenPoint(button));
		Host.Run(0.3f);
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelCountsTheScoresAndPaysCash() {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 100);
		Leveltarget.Scoretoassign = 2001;
		Motorcycle_Controller.score = 300;
		// With level 5 the latest unlocked, completing it must raise LevelsUnlocked to 6, and the
		// flip score text echoes the 300 set here.
		Levelcompletenew screen = LevelCompleteScreen.Build(5);
		Host.Run(6);
		Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(new[] { "1000", "300", "1000", "3301" },
			new[] { screen.Levelscoretxt.text, screen.Flipscoertxt.text, screen.Timebounstxt.text, screen.Totalscoretxt.text });
		Assert.Equal(100 + 826, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Contains("Ad shown: LEVELCOMPLETE", Host.log);
		Assert.False(Uihitcontroller.Mee.gameObject.activeSelf);
	}

	[Fact]
	public void HomeNextAndReplayLoadTheirScenes() {
		LevelCompleteScreen.Build(5);
		Host.Run(1.6f);
		Click("Home");
		Assert.Equal("Menu", Application.loadedLevelName);
		LevelCompleteScreen.Build(5);
		Host.Run(1.6f);
		Click("Replay");
		Assert.Equal("Loading", Application.loadedLevelName);
		// Nothing here creates the Loading scene's behaviour, so the test adds it. One Host.Frame
		// runs its Start and first Update, and these must switch the level to Mylevel.
		new GameObject("Loading").AddComponent<loading>();
		Host.Frame();
		Assert.Equal("Mylevel", Application.loadedLevelName);
		PlayerPrefs.SetString(Leveltarget.Snaphelp, "false");
		LevelCompleteScreen.Build(5);
		Host.Run(1.6f);
		Click("Next");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Levelcompletenew.Havtopurchase);
	}

	[Fact]
	public void FirstLevelHelpFadesInSnapsThatOpenOnlyOnceFadedIn() {
		// With Snaphelp "false" on level 1, the help snaps still have scale 1 at 4.9 s. The first
		// click, at 5.5 s, leaves Swipeobj closed. 0.4 s later Snapbg's alpha is 0.4 and the scale
		// has left 1, and only now does a click open the swipe view.
		PlayerPrefs.SetString(Leveltarget.Snaphelp, "false");
		Levelcompletenew screen = LevelCompleteScreen.Build(1);
		Host.Run(4.9f);
		Assert.Equal(1, screen.Snaps.transform.localScale.x);
		Host.Run(0.6f);
		Click("Snaps");
		Assert.False(screen.Swipeobj.activeSelf);
		Host.Run(0.4f);
		Assert.Equal(0.4f, Alpha("Snapbg"), 4);
		Assert.NotEqual(1, screen.Snaps.transform.localScale.x);
		Click("Snaps");
		Assert.True(screen.Swipeobj.activeSelf);
		Assert.False(screen.Btns.activeSelf);
		Assert.True(screen.Nextbg.activeSelf);
		Host.Run(1);
		Click("Screenshotback");
		Assert.False(screen.Swipeobj.activeSelf);
		Assert.True(screen.Btns.activeSelf);
		Assert.False(screen.Snapbg.activeSelf);
		Click("Share");
		Click("Moregames");
		Assert.Contains("Share sheet opened", Host.log);
		Assert.Contains("More games page opened", Host.log);
	}

	[Fact]
	public void RateMeComesInsteadOfTheResultsAndItsButtonsRunThem() {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		LevelCompleteScreen.Build(3);
		Host.Run(6);
		Assert.True(PlayerPrefs.HasKey("RateMeShow"));
		Assert.Equal(0, At("Rate_ME_BG").y);
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Click("Rate_ME_OK");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.dirtbike&hl=en", Host.openedURL);
		Assert.Equal(1, PlayerPrefs.GetInt("RateMeShow"));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// Host.Clear removes the objects and timers but keeps PlayerPrefs, so the second build
		// starts with RateMeShow 1 and 4 levels unlocked. Closing the panel moves it to y 15,
		// fills the results and leaves the count at 4.
		Host.Clear();
		Levelcompletenew screen = LevelCompleteScreen.Build(3);
		Host.Run(6);
		Click("Rate_ME_Close");
		Host.Run(5);
		Assert.Equal(15, At("Rate_ME_BG").y);
		Assert.NotNull(screen.Totalscoretxt.text);
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void SwipeMovesTheSnapsSetOnceEnabled() {
		Swipe swipe = new GameObject("Swipeobj").AddComponent<Swipe>();
		swipe.Set = new GameObject("Set");
		swipe.Snap5 = new GameObject("Snap5");
		swipe.Snap7 = new GameObject("Snap7");
		Drag(-50);
		Assert.Equal(0, At("Set").x);
		Host.Run(1);
		Drag(-10);
		Assert.Equal(0, At("Set").x);
		Drag(-50);
		// Each accepted 50-pixel drag moves the set one step: first to -16.5, then to -32.5. A
		// rightward drag brings it back to -16.5.
		Assert.Equal(-16.5f, At("Set").x, 4);
		Drag(-50);
		Assert.Equal(-32.5f, At("Set").x, 4);
		Drag(50);
		Assert.Equal(-16.5f, At("Set").x, 4);
	}

	/// <summary>
	/// Each change of the mouse falls on its own frame, and Host.Frame stores the previous held
	/// state in Input.wasHeld at the end of every frame. The closing 0.6 s lets the set finish
	/// moving.
	/// </summary>
	static void Drag(float distance) {
		Host.Mouse(new Vector3(600, 300, 0), true);
		Host.Frame();
		Host.Mouse(new Vector3(600 + distance, 300, 0), true);
		Host.Frame();
		Host.Mouse(new Vector3(600 + distance, 300, 0), false);
		Host.Run(0.6f);
	}

	[Fact]
	public void GuiTexturesAreFittedFrom1280WideToTheScreen() {
		Screen.width = 1920;
		Screen.height = 1080;
		GameObject panel = new GameObject("Panel");
		Make("Button").transform.parent = panel.transform;
		panel.AddComponent<Texscale>();
		Host.Frame();
		Assert.Equal(new Rect(0, 0, 150, 75), GameObject.Find("Button").guiTexture.pixelInset);
		GameObject label = Make("Label");
		label.transform.parent = panel.transform;
		label.AddComponent<fittext>();
		GameObject title = Make("Title");
		title.transform.parent = new GameObject("NewLevelComplete").transform;
		title.AddComponent<fittext>();
		Host.Frame();
		Assert.Equal("Labela_Panel", label.name);
		Assert.Equal(new Rect(0, 0, 150, 75), label.guiTexture.pixelInset);
		Assert.Equal("Title", title.name);
		Assert.Equal(new Rect(0, 0, 150, 75), title.guiTexture.pixelInset);
	}
}
