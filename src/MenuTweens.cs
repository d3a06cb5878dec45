/*
 * Drives the bike-racing menu's screen transitions by moving, fading, scaling and rotating scene
 * objects with iTween, finding each one by name with GameObject.Find. Each static method starts
 * one screen's entry or exit; a "time" of 0 snaps an object into place, and a later tween with a
 * delay then slides or fades it. The static mee reference, set in Awake, gives the static methods
 * access to the inspector-assigned upgrade objects. LevelSelectionDown also counts its calls and,
 * on every third one, offers an unlock-all-levels purchase through a native dialog whose answer
 * OnDialogClose1 handles.
 */
using UnityEngine;

public class MenuTweens : MonoBehaviour {

    private static MenuTweens _instance = null;
    public GUITexture TitleName;
    public GUITexture DailyChallangeTimer;
    public GUITexture DialyChallengeBtn;
    /// <summary>
    /// Public static flag.
    /// </summary>
    public static bool worldclick = false;
    /// <summary>
    /// Counts LevelSelectionDown calls toward the purchase prompt. It is static, so the count is
    /// not tied to any one MenuTweens object and runs 0, 1, 2 before resetting.
    /// </summary>
    public static int pagevisitcounter=0;
    /// <summary>
    /// Set in Awake so the static methods can reach instance fields; MenuPageUp throws a
    /// NullReferenceException if it runs before any MenuTweens has woken.
    /// </summary>
    public static MenuTweens mee;
    /// <summary>
    /// Assigned in the inspector; MenuPageUp deactivates all three, so none may be left unassigned.
    /// </summary>
    public GameObject BackGroundUpgrade, upgradeCharacter, upgradeBike;

	void Awake () {
		mee = this;
	}
	void start () {
	}
	
	void Update () {
		
	}


  /// <summary>
  /// Moves the field of view 10% of the remaining distance toward 60 per call, so it only converges
  /// when called repeatedly. For example, 40 becomes 42, then 43.8, then 45.42.
  /// </summary>
  public static void CamTween()
  {
      Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 60,0.1f);
      
  }


  /// <summary>
  /// Snaps the camera to a field of view of 60 and a fixed position at once, then fades blackSceen
  /// to fully transparent over 1 second after a 0.5 second delay.
  /// </summary>
  public static void Overtween()
  {
      Camera.main.fieldOfView = 60;
      GameObject.Find("Main Camera").transform.position =new  Vector3(0f, 1f, -10f);
      iTween.FadeTo(GameObject.Find("blackSceen"), iTween.Hash("alpha", 0, "time", 1, "delay", .500));

  }


  /// <summary>
  /// Brings the title pieces and main buttons in one after another, with start delays from 0 to 1.8
  /// seconds and each move lasting 0.5 seconds. Only the named axis changes on each object.
  /// </summary>
  public static void MenuPageUp()
  {
      iTween.MoveTo(GameObject.Find("TitleBike"), iTween.Hash("x", -0.2228339, "time", .5, "delay", .000));
      iTween.MoveTo(GameObject.Find("TitleRacing"), iTween.Hash("x", 0.951551, "time", .5, "delay", .400));
      iTween.MoveTo(GameObject.Find("TitleLine"), iTween.Hash("x", -1.203353, "time", .5, "delay", .700));
      iTween.MoveTo(GameObject.Find("TitleTyres"), iTween.Hash("x", 5.137733, "time", .5, "delay", 1.000));
      iTween.MoveTo(GameObject.Find("TitleFlags"), iTween.Hash("y", 5.146929, "time", .5, "delay", 1.000));
      iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", 0.4994035, "time", .5, "delay", 1.400));
      
      // PlaylvlBtn fades in over the same window as its move: both start at 1.4 seconds.
      iTween.FadeTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("alpha", 1, "time", .5, "delay", 1.400));

      iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x", 0.1082127, "time", .5, "delay", 1.600));
      iTween.MoveTo(GameObject.Find("StoreBtn"), iTween.Hash("x", 0.1082127, "time", .5, "delay", 1.600));
      iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x", .89, "y", 0.3786049, "time", .5, "delay", 1.800));
      iTween.MoveTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x", .89, "time", .5, "delay", 1.800));
      iTween.MoveTo(GameObject.Find("Upgradebtn1"), iTween.Hash("x", .83, "time", .5, "delay", 1.400));

      // Hides the upgrade screen objects when the main menu comes up.
      mee.BackGroundUpgrade.SetActive(false);
      mee.upgradeCharacter.SetActive(false);
      mee.upgradeBike.SetActive(false);
      
  }

  /// <summary>
  /// Snaps the buttons to their start x positions with zero-time moves, then fades and slides them
  /// in, staggered from 0.5 to 1 second. TitleName leaves with easeInBack, which pulls back
  /// slightly before moving.
  /// </summary>
  public static void MenuPageUp2()
  {
     iTween.MoveTo(GameObject.Find("TitleName"), iTween.Hash("x", -4.8, "y", 5.48, "z", 6, "time", .5, "delay", .500, "easetype", iTween.EaseType.easeInBack));

      iTween.MoveTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x", 0.89, "time", 0));
      iTween.MoveTo(GameObject.Find("Upgradebtn1"), iTween.Hash("x", 0.83, "time", 0));

      // PlaylvlBtn is placed at x 0.8 at once, and the move below slides it to 0.7 starting after
      // 0.75 seconds.
      iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", 0.8, "time", 0));

      iTween.MoveTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("x", 0.83, "time", 0));
      iTween.MoveTo(GameObject.Find("UserlvlBtn"), iTween.Hash("x", 0.83, "time", 0));

     iTween.FadeTo(GameObject.Find("UpgradeBtn"), iTween.Hash("alpha", 1, "time", .5,"delay",.600));
     iTween.FadeTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("alpha", 1, "time", .5, "delay",.700));

      iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", .7, "time", 1, "delay", .75));
    
     iTween.FadeTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("alpha", 1, "time", .5,"delay",.800));
      iTween.MoveTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("y", 0.65, "time", 1, "delay", .85));

     // A time of 0 makes this fade immediate once its 0.9 second delay ends, unlike the 0.5 second
     // fades above.
     iTween.FadeTo(GameObject.Find("UserlvlBtn"), iTween.Hash("alpha", 1, "time", .0,"delay",.9));
      iTween.MoveTo(GameObject.Find("UserlvlBtn"), iTween.Hash("y", 0.23, "time", 1, "delay", .93));
      
      iTween.MoveTo(GameObject.Find("OptionBtn"), iTween.Hash("x", .97, "time", 1, "delay", 1));

      // Plane001 scales and moves linearly over the same 2 seconds after the same 0.8 second
      // delay, so both changes stay in step.
      iTween.ScaleTo(GameObject.Find("Plane001"), iTween.Hash("x",1120,"y",600,"z",1, "time", 2, "delay", .8f,"easetype",iTween.EaseType.linear));
      iTween.MoveTo(GameObject.Find("Plane001"), iTween.Hash("x", -70.7,"y",-44.6,"z",589.2, "time", 2, "delay", .8f,"easetype",iTween.EaseType.linear));

  }

  /// <summary>
  /// Sends the title pieces and main buttons out along the same axes MenuPageUp uses. Every move
  /// starts after 0.3 seconds, except Upgradebtn1.
  /// </summary>
  public static void MenuPageDown()
  {

      iTween.MoveTo(GameObject.Find("TitleBike"), iTween.Hash("x", 27.6701, "time", .5, "delay", .300));
      iTween.MoveTo(GameObject.Find("TitleRacing"), iTween.Hash("x", 32.79774, "time", .5, "delay", .300));
      iTween.MoveTo(GameObject.Find("TitleLine"), iTween.Hash("x", -30.4366, "time", .5, "delay", .300));
      iTween.MoveTo(GameObject.Find("TitleTyres"), iTween.Hash("x", 36.80017, "time", .5, "delay", .300));
      iTween.MoveTo(GameObject.Find("TitleFlags"), iTween.Hash("y", 18.69727, "time", .5, "delay", .300));
      iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", 36.80017, "time", .5, "delay",.300));
      

      iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x", -0.3926234, "time", .5, "delay",.300));
      iTween.MoveTo(GameObject.Find("StoreBtn"), iTween.Hash("x", 1.302565, "time", .5, "delay", .300));
      iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x", 1.302565, "y", 0.3786049, "time", .5, "delay", .300));
      iTween.MoveTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x", 1.302565, "time", .5, "delay", .300));
      // Upgradebtn1 is sent to the same x, 0.83, that MenuPageUp gives it, after 1.4 seconds.
      iTween.MoveTo(GameObject.Find("Upgradebtn1"), iTween.Hash("x", .83, "time", .5, "delay",1.400));
  }

  public static void MenuPageDown2()
  {

  }


  /// <summary>
  /// Places the settings buttons at their start positions with zero-time moves, then fades each in
  /// over 0.8 seconds and slides it to its final y, staggered from 0 to 0.6 seconds.
  /// </summary>
  public static void SettingsPageUp()
  {
      iTween.MoveTo(GameObject.Find("AchivmentBtn"), iTween.Hash("x", 0.78, "y", 0.38, "time", 0));
      iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("x", 0.84, "time", 0));

      iTween.MoveTo(GameObject.Find("SetOptionBtn"), iTween.Hash("x", 0.975, "time", 1, "delay",.500));
      iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x", 0.84, "time", 0));

      iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x", 0.78, "y", 0.51, "time", 0));

      iTween.FadeTo(GameObject.Find("AchivmentBtn"), iTween.Hash("alpha", 1, "time", .8, "delay",.300));

      iTween.FadeTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("alpha", 1, "time", .8, "delay",.500));

      iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("y", 0.25, "time", 1, "delay",.600));

      // With no delay, SetOptionBtn starts fading in at once, while both of its moves begin after
      // 0.5 seconds.
      iTween.FadeTo(GameObject.Find("SetOptionBtn"), iTween.Hash("alpha", 1, "time", .8));

      iTween.MoveTo(GameObject.Find("SetOptionBtn"), iTween.Hash("x", 0.975, "time", .8, "delay",.500));

      iTween.FadeTo(GameObject.Find("SettingsBtn"), iTween.Hash("alpha", 1, "time", .8, "delay",.500));

      iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("y", .65, "time", 1, "delay",.600));

      iTween.FadeTo(GameObject.Find("MoregamesBtn"), iTween.Hash("alpha", 1, "time", .8, "delay",.200));

  }


  /// <summary>
  /// Undoes SettingsPageUp: each button slides to x 2 over 0.5 seconds after 0.5 seconds and fades
  /// to alpha 0 over 0.8 seconds. LeaderboardBtn and SettingsBtn return to the y values they had
  /// before they slid up.
  /// </summary>
  public static void SettingsPageDown()
  {
      iTween.MoveTo(GameObject.Find("AchivmentBtn"), iTween.Hash("x", 2, "y", 0.38, "time", .5, "delay",.500));
      iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("x", 2, "time", .5, "delay",.500));

      iTween.MoveTo(GameObject.Find("SetOptionBtn"), iTween.Hash("x", 2, "y", 0.45, "time", .5, "delay",.500));
      iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x", 2, "time", .5, "delay",.500));

      iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x", 2, "y", 0.51, "time", .5, "delay",.500));

      iTween.FadeTo(GameObject.Find("AchivmentBtn"), iTween.Hash("alpha", 0, "time", .8, "delay",.400));

      iTween.FadeTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("alpha", 0, "time", .8, "delay",.100));

      iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("y", 0.38, "time", .5, "delay",.100));

      iTween.FadeTo(GameObject.Find("SetOptionBtn"), iTween.Hash("alpha", 0, "time", .8));

      iTween.FadeTo(GameObject.Find("SettingsBtn"), iTween.Hash("alpha", 0, "time", .8, "delay",.200));

      iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("y", .51, "time", .5, "delay",.200));

      iTween.FadeTo(GameObject.Find("MoregamesBtn"), iTween.Hash("alpha", 0, "time", .8, "delay",.300));
  }



  public static void LevelSelectionUp()
  {
      // isLocal makes this y relative to backSelLevel's parent. The other moves here use world
      // positions.
      iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 1.8, "time", 1,"easetype","linear","isLocal",true));
      iTween.FadeTo(GameObject.Find("SelectLevelBg"), iTween.Hash("alpha", 1, "time", 1));

      // AllLevels starts 0.05 seconds after the arrow buttons, and all of them move linearly for 1
      // second.
      iTween.MoveTo(GameObject.Find("AllLevels"), iTween.Hash("y", 9.2, "time", 1, "delay",.050, "easetype", "linear"));
      iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", -2, "time", 1, "easetype", "linear"));
      iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", -2, "time", 1, "easetype", "linear"));
      MonoBehaviour.print("ffffffffffffffffff");
  }

  /// <summary>
  /// Handles the unlock-all dialog. YES starts a Google Play purchase of the SKU at index 1 of
  /// OBMENOInApps' list. NO only logs, and any other result is ignored.
  /// </summary>
  private static void OnDialogClose1(MNDialogResult result)
  {
      switch (result)
      {
          case MNDialogResult.YES:
              GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
             
              Debug.Log("Yes button pressed");
              break;
          case MNDialogResult.NO:
              Debug.Log("No button pressed");
              break;
      }
  }

  /// <summary>
  /// Sets the unlock button's visibility from saved data, sends the level grid and arrows away, and
  /// brings the five world groups back to scale 1 at fixed positions.
  /// </summary>
  public static void LevelSelectionDown()
  {
      Debug.Log(PlayerPrefs.GetInt("UnlockAllLevelCount"));
      // PlayerPrefs.GetInt returns 0 for a missing key, so the unlock button shows until some
      // nonzero count has been saved.
      if (PlayerPrefs.GetInt("UnlockAllLevelCount") == 0)
      {
          MenuBtns.Instance.BTN_UNLOCK_ALL_LEVELS.GetComponent<SpriteRenderer>().enabled=true;
      }
      else
      {
          MenuBtns.Instance.BTN_UNLOCK_ALL_LEVELS.GetComponent<SpriteRenderer>().enabled=false;
      }

      MonoBehaviour.print("wwwwwwwwwwwwwww");
      iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", -0.5, "time", 0.4, "easetype", "linear", "delay", 0));
      // A zero-time move after a 0.5 second delay makes AllLevels jump off screen rather than
      // slide.
      iTween.MoveTo(GameObject.Find("AllLevels"), iTween.Hash("x", 0.5, "y", -10, "time", 0, "easetype", "linear", "delay", .5));
      iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", -10, "time", 1, "easetype", "linear", "delay", .5));
      iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", -10, "time", 1, "easetype", "linear", "delay", .5));

      // All five world groups scale to 1 over the same second after 0.5 seconds, while their moves
      // below start earlier, at 0.2 seconds.
      iTween.ScaleTo(GameObject.Find("World1CubeParent"), iTween.Hash("x",1, "y", 1,"z",1, "time", 1,"easetype","linear", "delay",.5));
      iTween.ScaleTo(GameObject.Find("World2CubeParent"), iTween.Hash("x",1 , "y", 1,"z",1,"time", 1,"easetype","linear", "delay",.5));
      iTween.ScaleTo(GameObject.Find("World3CubeParent"), iTween.Hash("x",1 , "y", 1,"z",1,"time", 1,"easetype","linear", "delay",.5));
      iTween.ScaleTo(GameObject.Find("World4CubeParent"), iTween.Hash("x",1 , "y", 1,"z",1,"time", 1,"easetype","linear", "delay",.5));
      iTween.ScaleTo(GameObject.Find("World5CubeParent"), iTween.Hash("x",1 , "y", 1,"z",1,"time", 1,"easetype","linear", "delay",.5));

      
      iTween.MoveTo(GameObject.Find("World1CubeParent"), iTween.Hash("x", -2.7, "y", -18,  "time", 1,"delay",.2));
      iTween.MoveTo(GameObject.Find("World2CubeParent"), iTween.Hash("x", 2, "y", -19,"time", 1,"delay",.2));
      // A zero-time RotateTo sets World2's y rotation at once; World4 is likewise set to 330
      // below.
      iTween.RotateTo(GameObject.Find("World2CubeParent"), iTween.Hash("y",0,"time",0));

      iTween.MoveTo(GameObject.Find("World3CubeParent"), iTween.Hash("y",-19,"x", 8,"time", 1,"delay",.2));
      iTween.MoveTo(GameObject.Find("World4CubeParent"), iTween.Hash("x",11.8,"y",-18.8,"time",1 ,"delay",.2));
      iTween.RotateTo(GameObject.Find("World4CubeParent"), iTween.Hash("y" , 330,"time", 0));

     
      iTween.MoveTo(GameObject.Find("World5CubeParent"), iTween.Hash("x", 19, "y", -18.8, "time", 1, "delay", .2));
      // Shared flag read elsewhere; it is set here after all the level-selection tweens have been
      // started.
      SelectLevelNew.movingLevels = 1;

      // The prompt appears on calls 3, 6, 9 and so on, because the counter returns to 0 each time
      // it is shown.
      pagevisitcounter++;
      if (pagevisitcounter == 3)
      {
          MonoBehaviour.print("Native Buy Popup Display");
          // The dialog is built with a title and a question. OnDialogClose1 receives the button
          // the player picked.
          MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Levels", "Do you want to Unlock All Levels?");
          dialog.OnComplete += OnDialogClose1;
          pagevisitcounter = 0;
          
      }
  }




}
