/*
 * Keeps two static divisors, each the reference screen width over a texture's width or height, for
 * later sizing.
 */
using UnityEngine;

public class Guitexscale : MonoBehaviour {

	public static float widthdivisor, heightdivisor;

	public static void buttoncalculations (float width, float height, float screenwidth, float screenheight) {
		widthdivisor = screenwidth / width;
		heightdivisor = screenwidth / height;
	}
}
