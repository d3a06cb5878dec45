/*
 * Awake keeps the latest instance in SharedInstance; the two methods show or hide lock objects
 * from saved and static unlock state.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public static Menu SharedInstance;
	public static int Levelnumber = 1;
	public static bool islevelcomplete;
	public GameObject[] Levellocks;
	public GameObject[] Upgradelocks;

	void Awake () {
		SharedInstance = this;
	}

	public void UnlockLevels () {
		for (int i = 0; i < Levellocks.Length; i++)
			Levellocks[i].SetActive(i >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	public void Checklocks () {
		foreach (GameObject Lock in Upgradelocks)
			Lock.SetActive(!UpgradePageNew.isUnlockUpgrade);
	}
}
