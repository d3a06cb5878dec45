/*
 * On Start, loads the level named by the static levelname, which must be set before this object's
 * first frame.
 */
using UnityEngine;

public class loading : MonoBehaviour {

	public static string levelname;

	void Start () {
		Application.LoadLevel(levelname);
	}
}
