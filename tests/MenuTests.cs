/*
 * Builds a bare menu scene in the constructor: the page objects by name, a MainCamera-tagged
 * camera, backSelLevel under a SelectLevel parent, and a MenuTweens holding the upgrade objects.
 * Tests call MenuTweens' static page methods or click, run frames until the tweens end, and check
 * positions, alphas, scales and the camera. Level-select tests add SelectLevelNew and the store,
 * and the settings test adds SettingsPageNew.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	/// <summary>
	/// Each name becomes a Make object with a SpriteRenderer and GUITexture. The pages then have
	/// something to move, fade or scale, and At and Alpha can read it.
	/// </summary>
	static string[] pageObjects = { "TitleBike", "TitleRacing", "TitleLine", "TitleTyres", "TitleFlags", "PlaylvlBtn", "SettingsBtn",
		"StoreBtn", "MoregamesBtn", "UpgradeBtn", "Upgradebtn1", "TitleName", "DialyChallengeBtn", "UserlvlBtn", "OptionBtn", "Plane001",
		"AchivmentBtn", "LeaderboardBtn", "SetOptionBtn", "SelectLevelBg", "AllLevels", "nextSelLevel", "prevSelLevel", "World1CubeParent",
		"World2CubeParent", "World3CubeParent", "World4CubeParent", "World5CubeParent", "blackSceen", "Cube" };
	MenuTweens menu;
	/// <summary>
	/// This point is backSelLevel's world position times the 1280×720 screen. The position is
	/// 0.5,0.8, from parent y -1 plus local y 1.8, which gives 640,576.
	/// </summary>
	Vector3 back = new Vector3(640, 576, 0);

	public MenuTests() {
		foreach (string name in pageObjects)
			Make(name);
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Transform backSelLevel = Make("backSelLevel").transform;
		backSelLevel.parent = new GameObject("SelectLevel").transform;
		backSelLevel.parent.position = new Vector3(0, -1, 0);
		backSelLevel.localPosition = new Vector3(0.5f, 1.8f, 0);
		menu = new GameObject("MenuTweens").AddComponent<MenuTweens>();
		menu.BackGroundUpgrade = Make("BackGroundUpgrade");
		menu.upgradeCharacter = Make("upgradeCharacter");
		menu.upgradeBike = Make("upgradeBike");
	}

	[Fact]
	public void MenuPagesMoveFadeAndScaleWhatTheyName() {
		MenuTweens.MenuPageUp();
		Host.Run(2.4f);
		Assert.Equal(-0.2228339f, At("TitleBike").x, 4);
		Assert.Equal(0.3786049f, At("MoregamesBtn").y, 4);
		Assert.False(menu.BackGroundUpgrade.activeSelf || menu.upgradeCharacter.activeSelf || menu.upgradeBike.activeSelf);
		MenuTweens.MenuPageDown();
		Host.Run(0.9f);
		Assert.Equal(27.6701f, At("TitleBike").x, 4);
		MenuTweens.SettingsPageUp();
		Host.Run(1.7f);
		Assert.Equal(0.25f, At("LeaderboardBtn").y, 4);
		MenuTweens.SettingsPageDown();
		Host.Run(1.3f);
		Assert.Equal(0, Alpha("AchivmentBtn"));
		MenuTweens.LevelSelectionUp();
		Host.Run(1.1f);
		Assert.Equal(1.8f, GameObject.Find("backSelLevel").transform.localPosition.y, 4);
		MenuTweens.MenuPageUp2();
		Host.Run(2.9f);
		Assert.Equal(1120, GameObject.Find("Plane001").transform.localScale.x, 4);
		Camera.main.fieldOfView = 40;
		// CamTween changes the field of view at once, 40 to 42 with no frames run, while Overtween
		// needs frames to bring it back to 60.
		MenuTweens.CamTween();
		Assert.Equal(42, Camera.main.fieldOfView, 4);
		MenuTweens.Overtween();
		Host.Run(1.6f);
		Assert.Equal(60, Camera.main.fieldOfView);
		Assert.Equal(new Vector3(0, 1, -10), At("Main Camera"));
		Assert.Equal(0, Alpha("blackSceen"));
	}

	/// <summary>
	/// pagevisitcounter and MobileNativeDialog.shown are statics that the base constructor leaves
	/// alone, so they are reset here. The third-visit dialog check depends on a zero count and no
	/// dialog on show.
	/// </summary>
	void SelectLevel() {
		SelectLevelNew select = new GameObject("SelectLevel").AddComponent<SelectLevelNew>();
		select.dots1 = Make("dots1").guiTexture;
		select.Worldstex = new GameObject[] { Make("World1"), Make("World2"), Make("World3") };
		Store();
		MobileNativeDialog.shown = null;
		MenuTweens.pagevisitcounter = 0;
	}

	[Fact]
	public void LevelSelectBackButtonRaisesTheMainPageAndTheThirdVisitOffersToUnlockAll() {
		SelectLevel();
		Host.Run(0.2f);
		Assert.Equal(new Vector3(0, 0, 1), GameObject.Find("World2").transform.localScale);
		SpriteRenderer unlockAll = MenuBtns.Instance.BTN_UNLOCK_ALL_LEVELS.GetComponent<SpriteRenderer>();
		unlockAll.enabled = false;
		// Each visit raises level select, waits for the tween, clicks back and waits for the main
		// page. The dialog must be absent before every visit and appear only after the third, and
		// the unlock-all renderer disabled above comes back on.
		for (int visit = 1; visit <= 3; visit++) {
			Assert.Null(MobileNativeDialog.shown);
			MenuTweens.LevelSelectionUp();
			Host.Run(1.1f);
			Host.Click(back);
			Host.Run(2.4f);
		}
		Assert.Equal(-0.2228339f, At("TitleBike").x, 4);
		Assert.Equal(-0.5f, At("backSelLevel").y, 4);
		Assert.Equal(0, Alpha("SelectLevelBg"));
		Assert.True(unlockAll.enabled);
		Assert.Equal("Unlock All Levels", MobileNativeDialog.shown.title);
		// YES tries to buy unlocklevels from the unpaid store. The failure is logged, inventory is
		// queried a second time, and LevelsUnlocked stays 0.
		MobileNativeDialog.shown.Answer(MNDialogResult.YES);
		Assert.Contains("purchaseFailedEvent: the store answered unpaid: unlocklevels, response: 1", Host.log);
		Assert.Equal(2, Host.log.FindAll(line => line == "queryInventorySucceededEvent.==").Count);
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void LevelSelectIgnoresOtherClicksHidesUnlockAllOnceBoughtAndNoBuysNothing() {
		SelectLevel();
		Host.Click(new Vector3(1200, 700, 0));
		Host.Run(2.4f);
		Assert.Equal(0, At("TitleBike").x);
		Assert.Equal(1, Alpha("SelectLevelBg"));
		PlayerPrefs.SetInt("UnlockAllLevelCount", 1);
		// With the counter at 2, one back click is the third visit. The dialog still opens, but
		// UnlockAllLevelCount 1 keeps the unlock-all renderer off, and NO starts no purchase.
		MenuTweens.pagevisitcounter = 2;
		Host.Click(back);
		Assert.False(MenuBtns.Instance.BTN_UNLOCK_ALL_LEVELS.GetComponent<SpriteRenderer>().enabled);
		MobileNativeDialog.shown.Answer(MNDialogResult.NO);
		Assert.DoesNotContain(Host.log, line => line.StartsWith("purchaseFailedEvent"));
	}

	[Fact]
	public void SettingsBackButtonLowersSettingsAndRaisesTheMainPage() {
		new GameObject("Settings").AddComponent<SettingsPageNew>();
		Make("PromoCode", 0.5f, 0.5f);
		Make("backSettingsPage", 0.1f, 0.9f);
		Make("MoregamesBtnSettings", 0.9f, 0.9f);
		// Click points are positions times the screen: PromoCode 0.5,0.5 gives 640,360 and
		// backSettingsPage 0.1,0.9 gives 128,648.
		Host.Click(new Vector3(640, 360, 0));
		Host.Run(2.4f);
		Assert.Contains("this is promo btn page", Host.log);
		Assert.Equal(0, At("TitleBike").x);
		Host.Click(new Vector3(128, 648, 0));
		Host.Run(2.4f);
		Assert.Equal(2, At("AchivmentBtn").x, 4);
		Assert.Equal(0, Alpha("AchivmentBtn"));
		Assert.Equal(-0.2228339f, At("TitleBike").x, 4);
		Assert.Equal(0, Alpha("Cube"));
	}
}
