/*
 * Resizes each child GUITexture from its current inset, using Guitexscale's divisors computed
 * against a 1280×720 reference.
 */
using UnityEngine;

public class Texscale : MonoBehaviour
{
	void Start () 
	{
		foreach(Transform child in transform) 
		{
			float width = child.guiTexture.pixelInset.width,height = child.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations (width, height, 1280f, 720f);
			
			// Both the width and height are divided from Screen.width, and the inset is placed at
			// 0, 0.
			child.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.widthdivisor, Screen.width/Guitexscale.heightdivisor);
		}
	}
}
