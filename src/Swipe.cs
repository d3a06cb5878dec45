/*
 * Pages a screenshot set left and right with horizontal drags. It waits 1.25 s after being
 * enabled, then compares the pointer's x with where the press began. It moves Set between x 0,
 * -16.5 and -32.5, one page per drag.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {

	public GameObject Set;
	public GameObject Snap7;
	public GameObject Snap5;
	public static float diff;
	private float pos1;
	private float pos2;
	
	public static float Count;
	
	
	public static bool Isswiping;
	public static bool Islevels;
	/// <summary>
	/// Current page index: 0 at x 0, 1 at -16.5, 2 at -32.5.
	/// </summary>
	int Swipecount =0;
	
	/// <summary>
	/// Cleared after each page move, so one held drag moves only one page until the next press.
	/// </summary>
	bool Swipenow =false;
	bool Enableswipe =false;

	// Use this for initialization
	void Start () {

		diff = 10;
		Swipecount =0;

	}

	void OnEnable(){
		Invoke("Swipeenabling",1.25f);
	}


	/// <summary>
	/// Resets to page 0 with input disabled. The position of Set itself is not moved back.
	/// </summary>
	void OnDisable(){
		Swipecount =0;
		Swipenow =false;
		Enableswipe =false;
	}
	void Swipeenabling(){
		Swipenow = true ;
		Count = 0;
		Enableswipe =true;
		
	}
	void Update () {
		
		if(Input.GetMouseButtonDown (0) && Enableswipe)
		{
			diff = 10;
			pos1 = Input.mousePosition.x;
			Count = 0;
			Swipenow = true ;
			
		}
		
		if(Input.GetMouseButton(0) && Enableswipe && Swipenow)
		{
			Isswiping =true;
			
			pos2 = Input.mousePosition.x;
			
			  diff = pos2-pos1;
		
			  
			// A drag counts past 10 pixels. For example, a press at 400 dragged to 385 gives -15,
			// which calls Leftswipe.
			if( Mathf.Abs( diff ) > 10 )
			{
				if( diff > 0 )	{ Rightswipe();	Count =1;	}
				else 	{ Leftswipe ();	Count =1;		}
				// Makediff clears diff and Isswiping 0.5 s later.
				Invoke("Makediff",0.5f);
			}
			else{
				diff = 0;
				Isswiping =false;
			}
		}
	}
	
	
	void Leftswipe()
	{
		// Leaving page 0 needs Snap5 to be active. Any other left drag goes to page 2 only if
		// Snap7 is active.
		if(Swipecount == 0 && Snap5.activeSelf)
		{
			iTween.MoveTo(Set,iTween.Hash("x",-16.5,"time",0.5,"easetype","Linear"));
			Swipecount =1;
			Swipenow = false;
			CancelInvoke();
		}
		
		else if(Snap7.activeSelf)
		{
			iTween.MoveTo(Set,iTween.Hash("x",-32.5,"time",0.5,"easetype","Linear"));
			Swipecount =2;
			Swipenow = false;
			
			CancelInvoke();
		}
		
		
		
	}
	
	/// <summary>
	/// From page 1 goes to 0, and from page 2 goes to 1. On page 0 nothing happens.
	/// </summary>
	void Rightswipe()
	{
		if(Swipecount == 1)
		{
			iTween.MoveTo(Set,iTween.Hash("x",0,"time",0.5,"easetype","Linear"));
			Swipecount =0;
			Swipenow = false;
			CancelInvoke();
		}
		if(Swipecount ==2)
		{
			iTween.MoveTo(Set,iTween.Hash("x",-16.5,"time",0.5,"easetype","Linear"));
			Swipecount = 1;
			Swipenow = false;
			CancelInvoke();
		}
	}
	
	void Makediff()
	{
		diff = 0;
		Isswiping =false;
	}
}
