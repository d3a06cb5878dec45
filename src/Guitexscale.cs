using UnityEngine;

public class Guitexscale : MonoBehaviour {

	public static float ydashval, zval;

	public static void buttoncalculations (float width, float height, float screenwidth, float screenheight) {
		ydashval = screenwidth / width;
		zval = screenwidth / height;
	}
}
