/*
 * Holds the store settings set in the inspector, the SKU list and billing key, behind a singleton
 * that is found lazily. It also grants the reward for a consumed purchase. purchaseSucessEvent
 * matches the product id against allSkus by position: index 0 records no-ads, 1 unlocks all
 * levels, 2 unlocks every upgrade category, and 3 to 8 do nothing.
 */
using UnityEngine;

public class OBMENOInApps : MonoBehaviour 
{
	/// <summary>
	/// Position sets the reward. An id that matches none of the first three entries is compared up
	/// to allSkus[8].
	/// </summary>
	public string[] allSkus;

	public string key;

	static OBMENOInApps _instance;

	public static OBMENOInApps Instance
	{
		get
		{
			// The search runs only while the cached reference compares equal to null, which for
			// Unity objects includes destroyed ones. FindObjectOfType gives null when the scene
			// has none.
			if (_instance == null) 
			{
				_instance = GameObject.FindObjectOfType<OBMENOInApps>();
			}
			return _instance;
		}
	}



	public void purchaseSucessEvent(GooglePurchase purchase){
		Debug.Log( "Purchased successfully" );
		 if(purchase.productId==allSkus[0]){
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
		}
		 else if(purchase.productId==allSkus[1]){
			MenuBtns.Instance.BTN_UNLOCK_ALL_LEVELS.GetComponent<SpriteRenderer>().enabled = false;
			// Stores 20 as the number of unlocked levels, and a flag of 1 records that this
			// purchase was made.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,20);
			PlayerPrefs.SetInt("UnlockAllLevelCount",1);
			Menu.SharedInstance.UnlockLevels();
		}
		 else if(purchase.productId==allSkus[2]){
			UpgradePageNew.isUnlockUpgrade=true;
			Menu.SharedInstance.Checklocks();
			// Each upgrade category is saved as nine '1' characters.
			PlayerPrefs.SetString(gameEnum.Bikesunlocked, "111111111");
			PlayerPrefs.SetString(gameEnum.Jerseyunlocked, "111111111");
			PlayerPrefs.SetString(gameEnum.Helmetsunlocked, "111111111");
			PlayerPrefs.SetString(gameEnum.Packsunlocked, "111111111");
			PlayerPrefs.SetString(gameEnum.Trouserunlocked, "111111111");
			// Each chooser fades to alpha 1 over 0.5 s with no delay.
			iTween.FadeTo(UpgradePageNew.SharedInstance.chooseBike.gameObject,iTween.Hash("alpha",1,"time",.5F,"delay",0,"easytype","easeInExpo"));
			iTween.FadeTo(UpgradePageNew.SharedInstance.ChooseHelmat.gameObject,iTween.Hash("alpha",1,"time",.5F,"delay",0,"easytype","easeInExpo"));
			iTween.FadeTo(UpgradePageNew.SharedInstance.chooseJacket.gameObject,iTween.Hash("alpha",1,"time",.5F,"delay",0,"easytype","easeInExpo"));
			iTween.FadeTo(UpgradePageNew.SharedInstance.choosePants.gameObject,iTween.Hash("alpha",1,"time",.5F,"delay",0,"easytype","easeInExpo"));
			iTween.FadeTo(UpgradePageNew.SharedInstance.choosePacks.gameObject,iTween.Hash("alpha",1,"time",.5F,"delay",0,"easytype","easeInExpo"));
			PlayerPrefs.SetInt("UnlockAllUpgradesCount",1);


		}
		 else if(purchase.productId==allSkus[3]){
			}
		 else if(purchase.productId==allSkus[4]){
		 }else if(purchase.productId==allSkus[5]){
		 }else if(purchase.productId==allSkus[6]){
		 }else if(purchase.productId==allSkus[7]){
		 }else if(purchase.productId==allSkus[8]){
		 }
	}
}
