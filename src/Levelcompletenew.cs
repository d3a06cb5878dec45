/*
 * Runs the level-complete screen. Start either shows a rate-me panel first (levels 3, 6 and 8) or
 * goes straight to LevelCompleteAnim, which slides the panel in, counts the scores up, unlocks the
 * next level and adds earned cash. Update then handles taps by raycasting and branching on the
 * name of the object hit. Invoke chains pulse the Snaps and Next buttons and delay scene loads and
 * the ad call. A CancelInvoke in the screenshot-back branch stops all of them at once.
 */
using UnityEngine;

public class Levelcompletenew : MonoBehaviour
{
	public GameObject Bg;
	public GameObject Title;
	public GameObject Performace;
	public GameObject Levelscore;
	public GameObject Flipscore;
	public GameObject Timebonus;
	public GameObject Totalscore;
	public GameObject Next;
	public GameObject Home;
	public GameObject Replay;
	public GameObject Moregames;
	public GameObject Share;
	public GameObject Sharewats;
	public GameObject Snaps;
	public GameObject Screemshots;
	public GameObject Btns;
	public GameObject Textgroup;
	public GameObject Screenshotbg;
	public GameObject Screenback;
	public GameObject Swipeobj;
	public GameObject Snapbg;
	public GameObject Nextbg;
	public GameObject Characters;

	/// <summary>
	/// Rate Me objects
	/// </summary>
	public GameObject Rate_Me_BG;
	public GameObject Rate_Me_OK;
	public GameObject Rate_Me_Close;

	public TextMesh Levelscoretxt;
	public TextMesh Flipscoertxt;
	public TextMesh Timebounstxt;
	public TextMesh Totalscoretxt;

	/// <summary>
	/// Set when the screenshot view opens while the snap hint is still pending; nothing in this
	/// class reads it back.
	/// </summary>
	bool Makeclickonnext =false;
	/// <summary>
	/// Static so another scene can read it. Start clears it, and only the first Next press while
	/// the snap hint is pending sets it.
	/// </summary>
	public  static bool Havtopurchase = false;
	/// <summary>
	/// Total of the three scores divided by 4, before rounding up into scoretoassign.
	/// </summary>
	float score;
	int scoretoassign;
	void Start(){

		Havtopurchase =false;

		Nextbg.SetActive(false);
		Snapbg.SetActive(false);

		// On these levels LevelCompleteAnim waits until the rate-me OK or Close button is pressed.
		if (Menu.Levelnumber==3 || Menu.Levelnumber==6 || Menu.Levelnumber==8)
		{
			Debug.Log ("in rate me>> CHK LEvel number");
			// Only creates the key when it is missing, so an earlier 1 written by the OK button is
			// kept.
			if(PlayerPrefs.HasKey("RateMeShow") == false)
			{
				PlayerPrefs.SetInt("RateMeShow",0);
			}

			Debug.Log ("Call rate me animation");
			RateMeUITween();

		}
		else
		{
			LevelCompleteAnim ();
		}
	}
	void LevelCompleteAnim(){
		// The snap hint runs only on level 1 while the Snaphelp preference is still the string
		// "false". Snapbg is made invisible at once, then fades to 0.4 alpha over one second after
		// a five-second wait. The Snaps button starts pulsing at the same five-second mark.
		if(PlayerPrefs.GetString(Leveltarget.Snaphelp) =="false" && Menu.Levelnumber==1)
		{
			Snapbg.SetActive(true);
			iTween.ColorTo(Snapbg,iTween.Hash("alpha",0,"time",0,"easetype","Linear"));
			iTween.ColorTo(Snapbg,iTween.Hash("alpha",0.4,"time",1,"delay",5,"easetype","Linear"));
			Invoke ("Snapmin",5);
		}

		Swipeobj.SetActive(false);

		// Hides the screenshot backdrop instantly, so it can later fade in to 0.45 when Snaps is
		// pressed.
		iTween.ColorTo (Screenshotbg, iTween.Hash ("alpha", 0, "time", 0, "easetype", "Linear"));

		// The staggered delays make the title, the score rows and then the buttons arrive one
		// after another over about a second.
		iTween.MoveTo(Title,iTween.Hash("x",-0.1784967f,"time",0.5,"delay",0.25,"easetype","Linear"));
		iTween.MoveTo(Levelscore,iTween.Hash("x",0.00343582f,"time",0.5,"delay",0.45,"easetype","Linear"));
		iTween.MoveTo(Home,iTween.Hash("x",-4.781076f,"time",0.5,"delay",0.75,"easetype","Linear"));
		iTween.MoveTo(Next,iTween.Hash("x",0f,"time",0.5,"delay",0.8,"easetype","Linear"));
		iTween.MoveTo(Replay,iTween.Hash("x",-4.781076,"time",0.5,"delay",0.9,"easetype","Linear"));
		iTween.MoveTo(Moregames,iTween.Hash("x",4.813771f,"time",0.5,"delay",0.99,"easetype","Linear"));
		iTween.MoveTo(Share,iTween.Hash("x",4.83f,"time",0.5,"delay",0.95,"easetype","Linear"));
		iTween.MoveTo(Levelscoretxt.gameObject,iTween.Hash("x",0.3813885f,"time",0.5,"delay",0.55,"easetype","Linear"));
		iTween.MoveTo(Flipscoertxt.gameObject,iTween.Hash("x",0.3813885f,"time",0.5,"delay",0.65,"easetype","Linear"));
		iTween.MoveTo(Timebounstxt.gameObject,iTween.Hash("x",0.3813885f,"time",0.5,"delay",0.75,"easetype","Linear"));
		iTween.MoveTo(Totalscoretxt.gameObject,iTween.Hash("x",-0.4108563f,"time",0.5,"delay",0.85,"easetype","Linear"));
		
		
		
		SmoothFollowCs.Skiponceclicked = false;
		SmoothFollowCs.Isintro = true;
		Menu.islevelcomplete = true;
		
		
		
		// Unlocks one more level only when the level just finished is the highest unlocked. For
		// example, stored 4 and level 4 gives 5, while replaying level 2 leaves it at 4.
		if (Menu.Levelnumber >= PlayerPrefs.GetInt (gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) + 1);
		}
		// The level score shown and used in the totals is always the fixed 1000, whatever the
		// shared value held before.
		Uihitcontroller.Finalscore = 1000f;

		// The four count-ups start one second apart, and each calls back into the matching
		// tweenOnUpdateCallBack to write the running number.
		iTween.ValueTo(Levelscoretxt.gameObject,iTween.Hash("from",0,"to",Uihitcontroller.Finalscore,"time",1,"delay",1,"onupdatetarget",this.gameObject,"onupdate","tweenOnUpdateCallBack1","easetype",iTween.EaseType.easeOutQuad));
		iTween.ValueTo(Flipscoertxt.gameObject,iTween.Hash("from",0,"to",Motorcycle_Controller.score,"time",1,"delay",2,"onupdatetarget",this.gameObject,"onupdate","tweenOnUpdateCallBack2","easetype",iTween.EaseType.easeOutQuad));
		iTween.ValueTo(Timebounstxt.gameObject,iTween.Hash("from",0,"to",1000,"time",1,"delay",3,"onupdatetarget",this.gameObject,"onupdate","tweenOnUpdateCallBack3","easetype",iTween.EaseType.easeOutQuad));
		// Tweens the total to the sum of the three scores, while the row above it counts the time
		// bonus to a fixed 1000.
		iTween.ValueTo(Totalscoretxt.gameObject,iTween.Hash("from",0,"to",Leveltarget.Scoretoassign + Motorcycle_Controller.score+Uihitcontroller.Finalscore,"time",1,"delay",4,"onupdatetarget",this.gameObject,"onupdate","tweenOnUpdateCallBack4","easetype",iTween.EaseType.easeOutQuad));
		
		audio.Play();
		
		Uihitcontroller.Mee.Resetlevel();
		
		Invoke ("showAdDelay", 2);

		// Cash is a quarter of the total, rounded up. For example, 500 + 300 + 1000 = 1800 gives
		// 450, and 1801 gives 450.25, which becomes 451.
		score = (Leveltarget.Scoretoassign + Motorcycle_Controller.score + Uihitcontroller.Finalscore) / 4f;
		scoretoassign = Mathf.CeilToInt(score);

		print ("Score to assign" + scoretoassign);
		
		// Each call adds to the stored cash. The rate-me buttons reach this through their own call
		// to LevelCompleteAnim.
		PlayerPrefs.SetInt (gameEnum.Earnedcash, PlayerPrefs.GetInt (gameEnum.Earnedcash) + scoretoassign);

		// Clears the shared scores only after they have fed the tweens and the cash figure above.
		Uihitcontroller.Finalscore =0;
		Uihitcontroller.Stuntscore=0;
		Uihitcontroller.Addedscore =0;
	}

	void RateMeUITween(){
		// Slides the panel and the OK button in at once. The Close button follows after five
		// seconds.
		iTween.MoveTo(Rate_Me_BG.gameObject,iTween.Hash("y", 0f ,"time",0.75,"delay",0,"easetype","easeOutQuint"));
		iTween.MoveTo(Rate_Me_OK.gameObject,iTween.Hash("y", -2.1f ,"time",0.75,"delay",0,"easetype","easeOutQuint"));
		iTween.MoveTo(Rate_Me_Close.gameObject,iTween.Hash("y", 2.7f ,"time",0.75,"delay",5,"easetype","easeOutQuint"));
	}
	/// <summary>
	/// Moves all three rate-me objects back off screen without waiting.
	/// </summary>
	void RateMeUIDeTween(){
		iTween.MoveTo(Rate_Me_BG.gameObject,iTween.Hash("y", 15f ,"time",0.75,"delay",0,"easetype","easeOutQuint"));
		iTween.MoveTo(Rate_Me_OK.gameObject,iTween.Hash("y", -5f ,"time",0.75,"delay",0,"easetype","easeOutQuint"));
		iTween.MoveTo(Rate_Me_Close.gameObject,iTween.Hash("y", 5f ,"time",0.75,"delay",0,"easetype","easeOutQuint"));
	}
	
	/// <summary>
	/// Called two seconds after the panel starts. It runs the level-complete actions only if the
	/// gameConfigs instance exists.
	/// </summary>
	void showAdDelay () {
		
		Debug.Log ("LEVEL COMPLETE AD >>" );
		
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		}
		
		
	}
	
	/// <summary>
	/// Writes the tweened value into the score text as a plain integer string. The next three
	/// callbacks do the same for their own rows.
	/// </summary>
	void tweenOnUpdateCallBack1( int newValue )
	{
		Levelscoretxt.text = ""+ newValue;
	}
	void tweenOnUpdateCallBack2( int newValue )
	{
		Flipscoertxt.text = ""+ newValue;
	}
	void tweenOnUpdateCallBack3( int newValue )
	{
		Timebounstxt.text = ""+newValue;
	}
	void tweenOnUpdateCallBack4( int newValue )
	{
		Totalscoretxt.text = ""+ newValue;
	}
	
	
	
	RaycastHit hit;
	Ray ray;
	void Update () {
		
		
		
		
		// Acts on release, not on press, by casting a ray from the main camera through the pointer
		// up to 100 units.
		if(Input.GetMouseButtonUp(0))
		{
			ray= Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray,out hit, 100) )
			{
				print("Hitting11111111111111111");
				
				
				if(hit.transform.name=="Home")
				{
					

					// Shrinks the button and scales it back for a press effect, and the menu loads
					// 0.2 s later.
					iTween.ScaleTo(GameObject.Find ("Home") ,iTween.Hash ("x",0.8,"y",0.8,"time",0.5));
					iTween.ScaleTo(GameObject.Find ("Home") ,iTween.Hash ("x",1,"y",1,"time",0.5,"delay",0.12));
					
					Invoke("LoadMenuScene",0.2f);
					// Leaving by Home or Next marks the snap hint as seen, so it does not return
					// on level 1.
					if(PlayerPrefs.GetString(Leveltarget.Snaphelp) =="false")
					{
						PlayerPrefs.SetString(Leveltarget.Snaphelp,"true");	
					}

				}else if(hit.transform.name == "Next"){
					print("Hitting");
					Invoke ("LoadMenuScene",0.2f);

					if(PlayerPrefs.GetString(Leveltarget.Snaphelp) =="false")
					{
						PlayerPrefs.SetString(Leveltarget.Snaphelp,"true");	
						Havtopurchase = true ;
					}
				}else if(hit.transform.name=="Replay")
				{
					
					
					iTween.ScaleTo(GameObject.Find ("Replay") ,iTween.Hash ("x",0.8,"y",0.8,"time",0.5));
					iTween.ScaleTo(GameObject.Find ("Replay") ,iTween.Hash ("x",1,"y",1,"time",0.5,"delay",0.12));
					
					// Tells the loading scene which scene to open next.
					loading.levelname = "Mylevel";
					
					Invoke("LoadLoadingScene",0.2f);
					
				
				}
				
				
				else if(hit.transform.name=="Snaps")
				{
					
					
					// The button works only once Snapbg's alpha is above 0.35, which the level-1
					// fade reaches near the end of its one-second rise.
					if(Snapbg.transform.renderer.material.color.a >0.35f)
					{			
						
						
						iTween.ScaleTo(GameObject.Find ("Snaps") ,iTween.Hash ("x",0.9,"y",0.9,"time",0.5));
						iTween.ScaleTo(GameObject.Find ("Snaps") ,iTween.Hash ("x",1,"y",1,"time",0.5,"delay",0.12));
						
						
						// Turns on the Swipe paging, which waits 1.25 s after being enabled, and
						// hides the result panel while the screenshot set slides in.
						Swipeobj.SetActive(true);
						
						Btns.SetActive(false);
						Textgroup.SetActive(false);
						Characters.SetActive(false);
						
						iTween.MoveTo(Screemshots,iTween.Hash("x",0,"time",0.5,"easetype","Linear","delay",0.5));
						iTween.MoveTo(Screenback,iTween.Hash("y",3,"time",0.5,"delay",0.5,"easetype","Linear"));
						iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0.45,"time",0.5,"easetype","Linear","delay",0.5));
						
						
						// While the hint is pending, drops the Snaps sprite's sorting order and
						// shows the Next highlight.
						if(PlayerPrefs.GetString(Leveltarget.Snaphelp) =="false")
						{
							Makeclickonnext = true;
							Snaps.GetComponent<SpriteRenderer>().sortingOrder = 0;
							
							Nextbg.SetActive(true);
						}
						
						// Writes the figures straight into the texts instead of waiting for the
						// count-up tweens. Finalscore here is the value left by the reset at the
						// end of LevelCompleteAnim.
						Levelscoretxt.text =""+Uihitcontroller.Finalscore;
						Flipscoertxt.text =""+Motorcycle_Controller.score;
						Timebounstxt.text =""+1000;
						Totalscoretxt.text =""+ (Leveltarget.Scoretoassign+Motorcycle_Controller.score+Uihitcontroller.Finalscore);
						
						
						
					}
					
					
				}else if(hit.transform.name=="Screenshotback")
				{
					
					
					iTween.ScaleTo(GameObject.Find ("Screenshotback") ,iTween.Hash ("x",0.9,"y",0.9,"time",0.5));
					iTween.ScaleTo(GameObject.Find ("Screenshotback") ,iTween.Hash ("x",1,"y",1,"time",0.5,"delay",0.12));
					
					
					Btns.SetActive(true);
					
					Textgroup.SetActive(true);
					
					Swipeobj.SetActive(false);
					
					Characters.SetActive(true);
					// Reverses the Snaps branch: the screenshot set goes back to x 30, the back
					// button to y 10, and the backdrop fades out.
					iTween.MoveTo(Screemshots,iTween.Hash("x",30,"time",0.35,"easetype","Linear"));
					iTween.MoveTo(Screenback,iTween.Hash("y",10,"time",0.05,"delay",0,"easetype","Linear"));
					iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0,"time",0.5,"easetype","Linear"));
					
					
					
					// Snapbg is active only during the level-1 hint. Closing the screenshots then
					// hides the hint and fades in the Next highlight.
					if(Snapbg.activeSelf)
					{
						
						Characters.SetActive(false);
						
						
						Snapbg.SetActive(false);
						iTween.ColorTo(Snapbg,iTween.Hash("alpha",0,"time",0,"easetype","Linear"));
						iTween.ColorTo(Nextbg,iTween.Hash("alpha",0.3,"time",1.5,"easetype","Linear"));
						// Cancels every pending Invoke on this component: the Snapmin/Snapmax
						// loop, plus a pending showAdDelay or scene load if there is one. Nextmin
						// then starts the Next pulse in its place.
						CancelInvoke();
						Nextmin();
					}
					
					
					
				}else if(hit.transform.name=="Share")
				{
					GameConfigs2015.shareNew ();
				}
				else if (hit.transform.name == "Rate_ME_OK") {

					Debug.Log ("Rateme ok pressed");
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dirtbike&hl=en");
					// Stores 1 under RateMeShow after the store page is opened.
					PlayerPrefs.SetInt("RateMeShow",1);
					RateMeUIDeTween();
					// Repeats the Close move already made by RateMeUIDeTween.
					iTween.MoveTo(Rate_Me_Close.gameObject,iTween.Hash("y", 5f ,"time",0.75,"delay",0,"easetype","easeOutQuint"));
					LevelCompleteAnim();
				}
				else if(hit.transform.name == "Rate_ME_Close")
				{
					Debug.Log ("Rate me close pressed");
					RateMeUIDeTween();
					LevelCompleteAnim();
				}

				else if(hit.transform.name=="Moregames")
				{
					
					GameConfigs2015.moreGames ();
				}
				
			}
		}
		
	}
	
	/// <summary>
	/// Snapmin and Snapmax call each other every 0.5 s, so Snaps pulses between 0.8 and 1.1 scale
	/// until CancelInvoke stops them.
	/// </summary>
	void Snapmin(){
		
		iTween.ScaleTo(Snaps,iTween.Hash("x",0.8,"y",0.8,"time",0.5,"easetype","Linear"));
		Invoke ("Snapmax",0.5f);
	}
	
	void Snapmax(){
		
		iTween.ScaleTo(Snaps,iTween.Hash("x",1.1,"y",1.1,"time",0.5,"easetype","Linear"));
		Invoke ("Snapmin",0.5f);
	}
	/// <summary>
	/// Same ping-pong for Next, between 0.75 and 1.15 scale.
	/// </summary>
	void Nextmax(){
		
		iTween.ScaleTo(Next,iTween.Hash("x",0.75,"y",0.75,"time",0.5,"easetype","Linear"));
		Invoke ("Nextmin",0.5f);
	}
	
	void Nextmin(){
		
		
		iTween.ScaleTo(Next,iTween.Hash("x",1.15,"y",1.15,"time",0.5,"easetype","Linear"));
		Invoke ("Nextmax",0.5f);
	}
	
	private	void LoadMenuScene ()
	{
		
		
		Application.LoadLevel ("Menu");
	}
	
	void LoadLoadingScene ()
	{
		
		Application.LoadLevel ("Loading");
	}
	
}
