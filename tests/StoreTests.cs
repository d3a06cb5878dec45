/*
 * Exercises the in-app store objects that Store builds by driving GoogleIAB directly. Its events
 * reach the store's handlers, and storePays decides whether a purchase succeeds. Outcomes are read
 * from PlayerPrefs, lock objects, the unlock-all renderer and the Host log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : SceneTest {

	[Fact]
	public void StoreConsumesWhatItFindsOwnedAndQueriesAgainAfterAFailure() {
		// This paid purchase happens before any listener exists, so it only stays owned in
		// GoogleIAB. Store's first frame then finds it in the inventory, logs the owned warning
		// and grants 20 levels.
		GoogleIAB.storePays = true;
		GoogleIAB.purchaseProduct("unlocklevels");
		GoogleIAB.storePays = false;
		Store();
		Assert.DoesNotContain("InApp billingSupportedEvent", Host.log);
		Assert.Contains("InApp found owned Item Warning..###unlocklevels", Host.log);
		Assert.Equal(20, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// The unpaid noads purchase fails, and the store queries inventory a second time. noads is
		// not owned, so it is neither reported nor granted.
		GoogleIAB.purchaseProduct("noads");
		Assert.Equal(2, Host.log.FindAll(line => line == "queryInventorySucceededEvent.==").Count);
		Assert.DoesNotContain("InApp found owned Item Warning..###noads", Host.log);
		Assert.Equal("", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
	}

	[Fact]
	public void PaidPurchasesAreGranted() {
		Store();
		string[] skus = OBMENOInApps.Instance.allSkus;
		UpgradePageNew upgrades = UpgradePageNew.SharedInstance;
		GameObject[] items = { upgrades.chooseBike, upgrades.ChooseHelmat, upgrades.chooseJacket, upgrades.choosePants, upgrades.choosePacks };
		foreach (GameObject item in items)
			item.GetComponent<SpriteRenderer>().material.color.a = 0.3f;
		// One ad shows before noads is bought and none after, once NoAdsDone is "true".
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		GoogleIAB.storePays = true;
		GoogleIAB.purchaseProduct(skus[0]);
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Single(Host.log.FindAll(line => line.StartsWith("Ad shown")));
		GoogleIAB.purchaseProduct(skus[1]);
		Assert.Equal(20, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockAllLevelCount"));
		Assert.False(MenuBtns.Instance.BTN_UNLOCK_ALL_LEVELS.GetComponent<SpriteRenderer>().enabled);
		Assert.All(Menu.SharedInstance.Levellocks, mark => Assert.False(mark.activeSelf));
		GoogleIAB.purchaseProduct(skus[2]);
		// Upgrades are checked after 0.6 s of frames, and the items set to alpha 0.3 above must
		// end at 1.
		Host.Run(0.6f);
		Assert.True(UpgradePageNew.isUnlockUpgrade);
		foreach (string key in new[] { gameEnum.Bikesunlocked, gameEnum.Jerseyunlocked, gameEnum.Helmetsunlocked, gameEnum.Packsunlocked, gameEnum.Trouserunlocked })
			Assert.Equal("111111111", PlayerPrefs.GetString(key));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockAllUpgradesCount"));
		Assert.All(items, item => Assert.Equal(1, item.GetComponent<SpriteRenderer>().material.color.a));
		Assert.All(Menu.SharedInstance.Upgradelocks, mark => Assert.False(mark.activeSelf));
	}

	[Fact]
	public void UnpaidPurchasesGrantNothingAndLocksFollowWhatIsOpen() {
		Store();
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.True(MenuBtns.Instance.BTN_UNLOCK_ALL_LEVELS.GetComponent<SpriteRenderer>().enabled);
		Assert.False(UpgradePageNew.isUnlockUpgrade);
		// With 2 levels unlocked, the first two lock marks hide and the third stays. The upgrade
		// locks stay on because no unlock was paid.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		Menu.SharedInstance.UnlockLevels();
		Menu.SharedInstance.Checklocks();
		Assert.Equal(new[] { false, false, true }, Menu.SharedInstance.Levellocks.Select(mark => mark.activeSelf));
		Assert.All(Menu.SharedInstance.Upgradelocks, mark => Assert.True(mark.activeSelf));
	}
}
