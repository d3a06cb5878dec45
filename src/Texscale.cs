using UnityEngine;

public class Texscale : MonoBehaviour
{
	void Start () 
	{
		foreach(Transform child in transform) 
		{
			float txtsc = child.guiTexture.pixelInset.width,txth = child.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations (txtsc, txth, 1280f, 720f);
			
			child.guiTexture.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		}
	}
}
