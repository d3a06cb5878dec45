/*
 * Settings screen that checks each left-click against three named GUITexture buttons. Only back
 * acts: it slides settings out, brings the menu in and fades the object named Cube to transparent
 * in half a second.
 */
using UnityEngine;

public class SettingsPageNew : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			BtnClicks(Input.mousePosition);			
		}
	}
	
	void BtnClicks(Vector2 position){
		if(GameObject.Find("PromoCode").guiTexture.GetScreenRect().Contains(position)){
			print("this is promo btn page");
		}
		if(GameObject.Find("backSettingsPage").guiTexture.GetScreenRect().Contains(position)){
			MenuTweens.SettingsPageDown();
			MenuTweens.MenuPageUp();
			iTween.FadeTo(GameObject.Find("Cube"),iTween.Hash("alpha",0,"time",0.5));
			print("this is back btn store page");
		}
		if(GameObject.Find("MoregamesBtnSettings").guiTexture.GetScreenRect().Contains(position)){
		}
		
	}
}
