// Stand-in for the publisher's ad and cross-promotion kit (gameConfigs, GameConfigs2015): it logs the ad,
// share sheet or page that it would show. No ad shows once PlayerPrefs NoAdsDone is "true".
using UnityEngine;

public class gameConfigs : MonoBehaviour {
	public static gameConfigs mee;
	public static string NoAdsDone = "NoAdsDone";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE";

	void Awake() {
		mee = this;
	}

	public void runActions(string page) {
		if (PlayerPrefs.GetString(NoAdsDone) != "true")
			Debug.Log("Ad shown: " + page);
	}
}

public static class GameConfigs2015 {
	public static void shareNew() {
		Debug.Log("Share sheet opened");
	}

	public static void moreGames() {
		Debug.Log("More games page opened");
	}
}
