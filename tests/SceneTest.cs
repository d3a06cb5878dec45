/*
 * Gives every test class a fresh world: xUnit builds a new instance per test, so the constructor
 * clears objects, timers, the log and PlayerPrefs first. It also restores a 1280×720 screen, makes
 * the store unpaid and drops every billing listener. The helpers make findable objects and read
 * their position or alpha. Tests run one at a time, as all this state is static.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with empty PlayerPrefs, no billing listeners and an unpaid store.
public class SceneTest {

	public SceneTest() {
		Host.Clear();
		Host.log.Clear();
		PlayerPrefs.DeleteAll();
		Screen.width = 1280;
		Screen.height = 720;
		GoogleIAB.storePays = false;
		// Nulls each public static event field of GoogleIABManager by reflection, so listeners
		// added by an earlier test's store objects cannot react to this test's purchases.
		foreach (FieldInfo field in typeof(GoogleIABManager).GetFields())
			field.SetValue(null, null);
	}

	protected static GameObject Make(string name, float x = 0, float y = 0) {
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		made.AddComponent<SpriteRenderer>();
		// A 100×50 inset centred on the origin, the size that the fitting tests scale.
		made.AddComponent<GUITexture>().pixelInset = new Rect(-50, -25, 100, 50);
		return made;
	}

	protected static Vector3 At(string name) {
		return GameObject.Find(name).transform.position;
	}

	protected static float Alpha(string name) {
		return GameObject.Find(name).GetComponent<SpriteRenderer>().material.color.a;
	}

	protected static Collider Wheel(string tag) {
		GameObject wheel = new GameObject(tag);
		wheel.tag = tag;
		return wheel.AddComponent<Collider>();
	}

	// The menu scene's store: the in-app objects, the level and upgrade locks and the unlock-all button.
	protected static void Store() {
		GameObject store = new GameObject("InApps");
		// Tests index allSkus by position: 0 is noads, 1 unlocklevels, 2 unlockupgrades.
		store.AddComponent<OBMENOInApps>().allSkus = new string[] { "noads", "unlocklevels", "unlockupgrades", "cash1", "cash2", "cash3", "cash4", "cash5", "cash6" };
		store.AddComponent<OBMENOInAppManager>();
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.Levellocks = new GameObject[] { Make("Lock1"), Make("Lock2"), Make("Lock3") };
		menu.Upgradelocks = new GameObject[] { Make("UpgradeLock1"), Make("UpgradeLock2") };
		new GameObject("MenuBtns").AddComponent<MenuBtns>().BTN_UNLOCK_ALL_LEVELS = Make("BTN_UNLOCK_ALL_LEVELS");
		UpgradePageNew upgrades = new GameObject("UpgradePage").AddComponent<UpgradePageNew>();
		upgrades.chooseBike = Make("chooseBike");
		upgrades.ChooseHelmat = Make("ChooseHelmat");
		upgrades.chooseJacket = Make("chooseJacket");
		upgrades.choosePants = Make("choosePants");
		upgrades.choosePacks = Make("choosePacks");
		UpgradePageNew.isUnlockUpgrade = false;
		// This frame runs Start on every behaviour made above before the test goes on.
		Host.Frame();
	}
}
