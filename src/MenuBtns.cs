/*
 * Awake stores the latest instance in Instance, so other code can reach its button field.
 */
using UnityEngine;

public class MenuBtns : MonoBehaviour {

	public static MenuBtns Instance;
	public GameObject BTN_UNLOCK_ALL_LEVELS;

	void Awake () {
		Instance = this;
	}
}
