/*
 * Level-selection screen that checks every left-click against GUITexture buttons looked up by
 * name. Back slides the menu in and level selection out, then fades the background. Next and prev
 * only print, limited by the static movingLevels. Start scales the first dots indicator and
 * highlights one world entry.
 */
using UnityEngine;

public class SelectLevelNew : MonoBehaviour {
	public GameObject allLevels;
	public GameObject world1,world2,world3,world4,world5;
	public GUITexture dots1,dots2,dots3,dots4,dots5;
	public GameObject[] Worldstex,Levelbg;
	/// <summary>
	/// Static, so all instances share it; it starts at 1 and nothing here changes it.
	/// </summary>
	public static int movingLevels=1;

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(dots1.gameObject,iTween.Hash("x",0.01,"y",0.014,"time",0.3,"delay",0,"easetype","easeOutExpo"));
		Higilighttex(1);//for world buttons
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			BtnClicks(Input.mousePosition);			
		}
	}
	
	void BtnClicks(Vector2 position){
		// Objects are looked up on every click, and each named one needs a GUITexture or the
		// access throws.
		if(GameObject.Find("backSelLevel").guiTexture.GetScreenRect().Contains(position)){
			MenuTweens.MenuPageUp();
			MenuTweens.LevelSelectionDown();
			iTween.FadeTo(GameObject.Find("SelectLevelBg"),iTween.Hash("alpha",0,"time",1));
			print("this is back btn");
		}
		if(GameObject.Find("nextSelLevel").guiTexture.GetScreenRect().Contains(position)){
				if(movingLevels<3)
			print("this is nextSelLevel btn 1 : " + movingLevels);
			}
		
		if(GameObject.Find("prevSelLevel").guiTexture.GetScreenRect().Contains(position)){
				if(movingLevels>1)
		 print("this is prevSelLevel btn : " + movingLevels);
		}
	}
	/// <summary>
	/// The entry at index Number is tweened to scale (0,0) and every other entry to
	/// (-0.015,-0.015), each over 0.15 s. Indices start at 0, so Start's value of 1 picks the
	/// second entry.
	/// </summary>
	void Higilighttex(int Number){
		for(int i=0;i<Worldstex.Length;i++){
			if(i==Number)
				iTween.ScaleTo(Worldstex[i],iTween.Hash("x",0,"y",0,"time",0.15,"easetype","Linear"));
			else
				iTween.ScaleTo(Worldstex[i],iTween.Hash("x",-0.015,"y",-0.015,"time",0.15,"easetype","Linear"));
		}
	}
}
