/*
 * Resizes a named object's GUI texture to the current screen width, scaling its size from a
 * 1280-wide layout through Guitexscale's shared static divisors.
 */
using UnityEngine;

public class GUIItils {

	public static GUITexture FindAndFit (string name) {
		GUITexture texture = GameObject.Find(name).guiTexture;
		Guitexscale.buttoncalculations(texture.pixelInset.width, texture.pixelInset.height, 1280f, 720f);
		texture.pixelInset = new Rect(0, 0, Screen.width / Guitexscale.widthdivisor, Screen.width / Guitexscale.heightdivisor);
		return texture;
	}
}
