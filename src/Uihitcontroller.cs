/*
 * Awake publishes the latest instance in Mee; Resetlevel hides the object; three static floats are
 * shared.
 */
using UnityEngine;

public class Uihitcontroller : MonoBehaviour {

	public static Uihitcontroller Mee;
	public static float Finalscore, Stuntscore, Addedscore;

	void Awake () {
		Mee = this;
	}

	public void Resetlevel () {
		gameObject.SetActive(false);
	}
}
