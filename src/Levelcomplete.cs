/*
 * Runs the level-complete screen: on start it grades the finish time from JControlledCar into one,
 * two or three stars and a score, saves the running score and the highest unlocked level in
 * PlayerPrefs, then finds each GUITexture in the scene by name and resizes it. iTween then fades,
 * scales and slides those textures in on a staggered timeline, and when the rate button finishes
 * sliding in an ad is shown. Each click is hit-tested against the button rectangles to load the
 * menu, reload the current level or pick a vehicle and load the next level through the Loading
 * scene.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {

	/// <summary>
	/// GUI pieces looked up by scene object name in Start; a missing object makes Start fail at the
	/// first pixelInset access.
	/// </summary>
	GUITexture background;
	GUITexture rateUs;
	GUITexture lboard;
	GUITexture achiev;
	GUITexture home;
	GUITexture retry;
	GUITexture lvlcomtext;
	GUITexture lvlcombox;
	GUITexture next;
	GUITexture title;
	GUITexture mgames;	
	GUITexture fb;
	GUITexture lvltext;
	GUITexture star1;
	GUITexture star2;
	GUITexture star3;
	GUITexture boardGui;
	GUITexture InviteFb;
	GUITexture notSignedIn;
	public Texture2D GsignedIn;
	
	/// <summary>
	/// Scratch results of buttoncalculations, shared by every button, so each texture's size must
	/// be read straight after its own calculation.
	/// </summary>
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;
	
	/// <summary>
	/// Viewport targets (0 to 1 on each axis) for the iTween moves; only x and y are passed to
	/// MoveTo.
	/// </summary>
	Vector3 _lvltxtpos = new Vector3(0.3f,0.85f,1f);
	Vector3 _achpos = new Vector3(0.014f, 0.027f, 1f);
	Vector3 _lboardpos = new Vector3(0.27f, 0.03f, 1f);
	Vector3 _ratepos = new Vector3(0.85f, 0.845f, 1f);
	Vector3 _fbpos = new Vector3(0.367f, 0.13f, 1f);
	Vector3 _nextpos = new Vector3(0.804f, 0.53f, 1f);
	Vector3 _retrypos = new Vector3(0.805f, 0.4f, 1f);
	Vector3 _mgamespos = new Vector3(0.784f, 0.29f, 1f);
	Vector3 _homepos = new Vector3(0.805f, 0.17f, 1f);
	Vector3 _boardpos = new Vector3(0.264f, 0.344f, 1f);
	Vector3 InviteFbPos = new Vector3(0.41f,0.32f,1f);
	Vector3 _titlePos = new Vector3(0.12f, 0.79f, 1f);
	Vector3 _lvlconboxpos = new Vector3(0.01f,0.079f,1f);
	Vector3 _lvlcomtxtpos = new Vector3(0.15f, 0.2f, 1f);
	Vector3 _star1pos = new Vector3(0.1f, 0.02f, 1f);
	Vector3 _star2pos = new Vector3(0.23f, 0.02f, 1f);
	Vector3 _star3pos = new Vector3(0.37f, 0.02f, 1f);
	
	/// <summary>
	/// Starts as the finished level and is bumped by the next button before building the scene
	/// name.
	/// </summary>
	public static int nextlevel;

	public static bool cameFromLevelCompeter;


	bool showAdOnStart;
	/// <summary>
	/// showRating sets exactly one of these three flags, which Start reads to decide how many stars
	/// animate in.
	/// </summary>
	bool draw2Stars;
	bool draw3Stars;
	bool draw1Stars;
	
	private float _totalSecs;
	private int Score;	
	/// <summary>
	/// Points for this run, set by showRating before Start adds it to the saved total.
	/// </summary>
	public static int levelscore;	
	public static bool levelcomplete;
	public static int unlocklevel;
	public static int maxunlocked;
	
	private bool scoreDelay;
	public Font scoreFont;
	public static bool inviteOneTime = false;
	
	private bool rateUsclicked;
	private bool mgamesclicked;
	
private GUIStyle textStyle = new GUIStyle();
	
	
	
	void Start(){
		// Reset per visit; other scripts can read these statics while this screen is up.
		inviteOneTime = false;
		levelcomplete = true;
		nextlevel = JControlledCar.currentlevel;
		// Level after the finished one, e.g. finishing level 3 gives 4.
		unlocklevel = nextlevel;
		unlocklevel ++;
		
		// Must run before the PlayerPrefs update and the star animations, since both read the
		// values it sets.
		showRating ();
		
		PlayerPrefs.SetInt(GameEnums.Score,PlayerPrefs.GetInt (GameEnums.Score) + levelscore);

		// The saved value only grows, so replaying an earlier level never locks later ones.
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
		}
		
		// Each button follows the same steps: find it, compute its scale from the inset it was
		// authored with, then overwrite that inset.
		lvltext = GameObject.Find("leveltext").guiTexture;
		// 1280 is the reference width the artwork was sized for; the 480 argument cancels out
		// inside the calculation.
		buttoncalculations(lvltext.gameObject.guiTexture.pixelInset.width,lvltext.gameObject.guiTexture.pixelInset.height,1280f,480f);
		lvltext.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		lboard = GameObject.Find("lBorad").guiTexture;
		buttoncalculations(lboard.gameObject.guiTexture.pixelInset.width,lboard.gameObject.guiTexture.pixelInset.height,1280f,480f);
		lboard.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		achiev = GameObject.Find("Achievements").guiTexture;
		buttoncalculations(achiev.gameObject.guiTexture.pixelInset.width,achiev.gameObject.guiTexture.pixelInset.height,1280f,480f);
		achiev.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		rateUs = GameObject.Find("completetext").guiTexture;
		buttoncalculations(rateUs.gameObject.guiTexture.pixelInset.width,rateUs.gameObject.guiTexture.pixelInset.height,1280f,480f);
		rateUs.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		home = GameObject.Find("home").guiTexture;
		buttoncalculations(home.gameObject.guiTexture.pixelInset.width,home.gameObject.guiTexture.pixelInset.height,1280f,480f);
		home.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		retry = GameObject.Find("retry").guiTexture;
		buttoncalculations(retry.gameObject.guiTexture.pixelInset.width,retry.gameObject.guiTexture.pixelInset.height,1280f,480f);
		retry.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		mgames = GameObject.Find("mgames").guiTexture;
		buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width,mgames.gameObject.guiTexture.pixelInset.height,1280f,480f);
		mgames.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);

		next = GameObject.Find("nextlevel").guiTexture;
		buttoncalculations(next.gameObject.guiTexture.pixelInset.width,next.gameObject.guiTexture.pixelInset.height,1280f,480f);
		next.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		fb = GameObject.Find ("fb").guiTexture;
		buttoncalculations(fb.gameObject.guiTexture.pixelInset.width,fb.gameObject.guiTexture.pixelInset.height,1280f,480f);
		fb.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		boardGui = GameObject.Find("board").guiTexture;
		buttoncalculations(boardGui.gameObject.guiTexture.pixelInset.width,boardGui.gameObject.guiTexture.pixelInset.height,1280f,480f);
		boardGui.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);

		InviteFb = GameObject.Find("InviteFb").guiTexture;
		buttoncalculations(InviteFb.gameObject.guiTexture.pixelInset.width,InviteFb.gameObject.guiTexture.pixelInset.height,1280f,480f);
		InviteFb.pixelInset = new Rect(0f,0f,Screen.width/ydashval,Screen.width/zval);
		
		background = GameObject.Find("BG").guiTexture;
		// Background covers the full screen in pixels, with no aspect correction.
		background.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width/4,Screen.height/10);
		
		lvlcombox = GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset = new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);
		
		lvlcomtext = GameObject.Find("lvltext").guiTexture;
		lvlcomtext.pixelInset = new Rect(0,0,Screen.width/1.75f,Screen.width/5);
		
		star1 = GameObject.Find ("1star").guiTexture;
		buttoncalculations(star1.gameObject.guiTexture.pixelInset.width ,star1.gameObject.guiTexture.pixelInset.height ,1280f,480f);
		// All three stars share one rect, offset a fraction of the screen from the bottom-left.
		star1.pixelInset = new Rect(Screen.width/4.4f,Screen.height/2.1f,Screen.width/ydashval,Screen.width/zval);
		
		
		star2 = GameObject.Find("2star").guiTexture;
		buttoncalculations(star2.gameObject.guiTexture.pixelInset.width,star2.gameObject.guiTexture.pixelInset.height,1280f,480f);
		star2.pixelInset = new Rect(Screen.width/4.4f,Screen.height/2.1f,Screen.width/ydashval,Screen.width/zval);
		
		
		star3 = GameObject.Find("3star").guiTexture;
		buttoncalculations(star3.gameObject.guiTexture.pixelInset.width,star3.gameObject.guiTexture.pixelInset.height,1280f,480f);
		star3.pixelInset = new Rect(Screen.width/4.4f,Screen.height/2.1f,Screen.width/ydashval,Screen.width/zval);
		
		// Level text and board fade in first, the buttons slide in between 1 and 2 seconds, and
		// the stars pop in at 1.2, 1.6 and 2 seconds.
		iTween.FadeTo(lvltext.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 0.2, "easetype", "easeOutQuint"));
		// Scaling to zero leaves the pixelInset as the only size term of the GUITexture, so the
		// computed inset is the final size.
		iTween.ScaleTo(lvltext.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 0.2, "easetype", "easeOutQuint"));
		
		iTween.FadeTo(boardGui.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 0.6, "easetype", "easeOutQuint"));
		iTween.ScaleTo(boardGui.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 0.6, "easetype", "easeOutQuint"));

		iTween.MoveTo(home.gameObject,iTween.Hash("x", _homepos.x, "y", _homepos.y, "time", 0.5, "delay", 1.6, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(retry.gameObject,iTween.Hash("x", _retrypos.x, "y", _retrypos.y, "time", 0.5, "delay", 1.2, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(mgames.gameObject,iTween.Hash("x", _mgamespos.x, "y", _mgamespos.y, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));

		iTween.MoveTo(next.gameObject,iTween.Hash("x", _nextpos.x, "y", _nextpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(lboard.gameObject,iTween.Hash("x", _lboardpos.x, "y", _lboardpos.y, "time", 0.5, "delay", 1.8, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(achiev.gameObject,iTween.Hash("x", _achpos.x, "y", _achpos.y, "time", 0.5, "delay", 2, "easetype", "easeOutQuint"));

		// When this slide ends, iTween calls ShakeComplete on this object, which triggers the ad
		// after the buttons are in place.
		iTween.MoveTo(rateUs.gameObject,iTween.Hash("x", _ratepos.x, "y", _ratepos.y, "time", 0.5, "delay", 1.6, "easetype", "easeOutQuint" , "onComplete","ShakeComplete" , "onCompleteTarget" , gameObject));
		
		iTween.FadeTo(background.gameObject,iTween.Hash("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));
		
		iTween.FadeTo(title.gameObject,iTween.Hash("alpha", 1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));
		iTween.ScaleTo(title.gameObject,iTween.Hash("x", 0.1, "y", 0.1,"time", 1, "delay", 0, "easetype", "easeOutElastic"));
		iTween.MoveTo(title.gameObject,iTween.Hash("y", _titlePos.y, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
		
		
		// The flags are exclusive, so the chain picks one branch; more stars add later,
		// longer-delayed animations.
		if(draw1Stars)
		{
			
			iTween.FadeTo(star1.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 1.2, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 1.2, "easetype", "easeOutQuint"));
		}
		else if(draw2Stars)
		{
			
			iTween.FadeTo(star1.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 1.2, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 1.2, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(star2.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 1.6, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 1.6, "easetype", "easeOutQuint"));
		}
		else if(draw3Stars)
		{
			
			iTween.FadeTo(star1.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 1.2, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 1.2, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(star2.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 1.6, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 1.6, "easetype", "easeOutQuint"));
			
			
			iTween.FadeTo(star3.gameObject,iTween.Hash("alpha", 1, "time",0.3, "delay", 2, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star3.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.4, "delay", 2, "easetype", "easeOutQuint"));
		}
		
		
		if(nextlevel==2){
		}
		
		if(nextlevel==5){
		}
		// Runs after the score and unlock level are saved, so achievement checks see the new
		// values.
		GSConfig.checkAchievments();
		
		showAdOnStart=true;
		adshowenAt=Time.time;
	}
	
	
	/// <summary>
	/// Called by iTween through the onComplete name given in Start, not directly.
	/// </summary>
	private void ShakeComplete()
	{
		print("add is comming after animation");
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}
	
	private static float adshowenAt=-60.0f;
	
	
	void OnDisable(){
	}
	
	void Update(){
		// Only the press frame counts, so holding the button does not repeat actions.
		if(Input.GetMouseButtonDown(0)){
			
			 MovementControl(Input.mousePosition);
		}
	}
	
	void showRating(){
		
		print("On ShowRating Fun");
		
		// Abs guards against a negative timer value, e.g. -120 is graded as 120 seconds.
		_totalSecs = Mathf.Abs(JControlledCar.timeseconds);
		
		
		print("time" + _totalSecs);
		// Under 150 seconds gives 3 stars and 5000 points; between 150 and 250 gives 2 stars and
		// 3000; anything later gives 1 star and 1000.
		if(_totalSecs<150f)
		{
			draw3Stars = true;
			levelscore=5000;
		}
		else if(_totalSecs>150f && _totalSecs<250f)
		{
			draw2Stars = true;
			levelscore=3000;
		}
		else{
			print("GREAT.....SHOW 5 STARS");
			levelscore=1000;
			draw1Stars = true;
		}
	}
	
	
	
	
	
	/// <summary>
	/// Sets the score text style each GUI pass: white, size 20, using the assigned font.
	/// </summary>
	void OnGUI()
	{		
		
		
		///score
		textStyle.fontSize = 20;
        textStyle.normal.textColor = Color.white;
        textStyle.font = scoreFont;
	}
	
	
	
	/// <summary>
	/// Marks the Google sign-in as done in GSConfig's shared flag.
	/// </summary>
	void authenticationSucceededEvent(string param){
		
		GSConfig.isSignG = true;
		
	}
	
	/// <summary>
	/// Aspect ratio of the authored button.
	/// </summary>
	void xfun(float buttonwidth,float buttonheight){
		xval = buttonwidth / buttonheight;
	}//xfun close
	
	/// <summary>
	/// Button width scaled from the 1280 reference into the minscreen space.
	/// </summary>
	void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval = (buttonwidth*minscreen)/pageres;
	}//xdashfun close
	
	/// <summary>
	/// Since xdashval is buttonwidth*minscreen/pageres, this reduces to pageres/buttonwidth.
	/// </summary>
	void ydashfun(float minscreen,float xdashval){
		ydashval = minscreen / xdashval;
	}//ydashfun close
	
	/// <summary>
	/// Scales the width divisor by the aspect ratio, so height tracks width.
	/// </summary>
	void zfun(){
		zval = xval*ydashval;
	}//zfun close
	
	/// <summary>
	/// Example: a 256x128 button gives xval 2, xdashval 96, ydashval 5 and zval 10, so on screen it
	/// is Screen.width/5 wide and Screen.width/10 high, keeping its 2:1 shape at any resolution.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}//buttoncalculations close
	
	/// <summary>
	/// Each button is tested independently, so a point inside overlapping rects fires every
	/// matching action.
	/// </summary>
	void MovementControl(Vector2 position){
		
		
		if(mgames.GetScreenRect().Contains(position)){
			
			IntegerAdsManager.Instance.ShowMoreGames();
			
		}//more games button close
		
		
		
		if(home.GetScreenRect().Contains(position)){
			
			Application.LoadLevel("Menu");
		}//home button close
		
		if(retry.GetScreenRect().Contains(position)){
			
			// Retry rebuilds the scene name from the level just finished, e.g. "Level3".
			Loading.levelName = "Level" + JControlledCar.currentlevel;
			
			Application.LoadLevel("Loading");
			JControlledCar.started = false;
		}//retry button close
		
		if(next.GetScreenRect().Contains(position)){
			cameFromLevelCompeter =  true;
			
			
			// Moves from the finished level to the one after it, e.g. 3 becomes 4 and loads
			// "Level4".
			nextlevel++;
			JControlledCar.started = false;
			
			// Levels 1 to 10 each pick a vehicle; past 10 the previous selection stays.
			if(nextlevel == 1)
				selectedBikeData.selectedbike = "truck1";
				
			if(nextlevel == 2)
				selectedBikeData.selectedbike = "truck1";
			
			if(nextlevel == 3)
				selectedBikeData.selectedbike = "truck1";



			if(nextlevel == 4)
				selectedBikeData.selectedbike = "truck3";

			if(nextlevel == 5)
				selectedBikeData.selectedbike = "truck3";
						


			if(nextlevel == 6)
				selectedBikeData.selectedbike = "truck4";
			
			if(nextlevel == 7)
				selectedBikeData.selectedbike = "truck4";




			if(nextlevel == 8)
				selectedBikeData.selectedbike = "truck5";
			
			if(nextlevel == 9)
				selectedBikeData.selectedbike = "truck5";
			
			if(nextlevel == 10)
				selectedBikeData.selectedbike = "truck5";				

			
			// Loading reads this static name to know which scene to open after the loading screen.
			Loading.levelName = "Level" + nextlevel;
			
			Application.LoadLevel("Loading");
			
		}//next button close
		
		if(mgames.GetScreenRect().Contains(position)&& !mgamesclicked){
		}//mgames button close
		
		
		// The flag limits the store page to one opening per visit to this screen.
		if(rateUs.GetScreenRect().Contains(position)&& !rateUsclicked){
			Application.OpenURL("market://details?id=com.calvivia.transporter3d");
			rateUsclicked=true;
		}
		
		
		if(lboard.GetScreenRect().Contains(position)){
		}//Leaderboard button close
		
		if(achiev.GetScreenRect().Contains(position)){
		}//Achievments button close
		
		// Share is handled by the ads manager instance; the print only logs the click.
		if(fb.GetScreenRect().Contains(position)){
			IntegerAdsManager.Instance.Share();
			print("facebook button clicked on level complete page");
		}
		
	}//MovementControl close
}//Levelcomplete close
