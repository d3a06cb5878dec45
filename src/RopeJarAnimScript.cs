/*
 * Loops an object forever, either swinging its rotation or shuttling its position, by having each
 * iTween completion start the opposite tween.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {
	
	/// <summary>
	/// Inspector divider text, not read by the code.
	/// </summary>
	public string Rotatevalues = "***************";
	public string axis;
	public float Rotatevalue = 80;
	public float time = 1;
	public string Movevalues = "***************";
	public string moveaxis;
	public bool ismoveto;
	public float movefrom;
	public float moveto;
	public float movetime;
	
	void Start () {
		// ismoveto picks the move loop instead of the rotation loop, so only one of the two runs.
		if(!ismoveto)
		{
			// Swings to -Rotatevalue first. onComp1 and onComp2 then alternate between
			// +Rotatevalue and -Rotatevalue, for example between 80 and -80 on the chosen axis.
			iTween.RotateTo(gameObject, iTween.Hash(axis, -Rotatevalue,"time", time,"easeType", "easeInOutQuad","OnComplete","onComp1"));
		}
		else{
			// Both the first move and onComp3 target movefrom. The loop then alternates movefrom
			// and moveto through onComp4 and onComp3.
			iTween.MoveTo(gameObject, iTween.Hash(moveaxis,movefrom, "time",movetime, "easeType","easeInOutQuad","OnComplete","onComp3"));
		}
	}
	
	void onComp1(){
		iTween.RotateTo(gameObject, iTween.Hash(axis, Rotatevalue,"time", time,"easeType", "easeInOutQuad","OnComplete","onComp2"));
	}
	void onComp2(){
		iTween.RotateTo(gameObject, iTween.Hash(axis, -Rotatevalue,"time", time,"easeType", "easeInOutQuad","OnComplete","onComp1"));
	}					 
	void onComp3(){
		iTween.MoveTo(gameObject, iTween.Hash(moveaxis,movefrom, "time",movetime,"easeType","easeInOutQuad","OnComplete","onComp4"));
	}
	void onComp4(){
		iTween.MoveTo(gameObject, iTween.Hash(moveaxis,moveto, "time",movetime,"easeType","easeInOutQuad","OnComplete","onComp3"));
	}
}
