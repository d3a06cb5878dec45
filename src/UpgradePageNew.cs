/*
 * Awake records the instance in SharedInstance; Menu.Checklocks reads isUnlockUpgrade to hide or
 * show upgrade locks.
 */
using UnityEngine;

public class UpgradePageNew : MonoBehaviour {

	public static UpgradePageNew SharedInstance;
	public static bool isUnlockUpgrade;
	public GameObject chooseBike, ChooseHelmat, chooseJacket, choosePants, choosePacks;

	void Awake () {
		SharedInstance = this;
	}
}
