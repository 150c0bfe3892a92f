/*
 * Runs the level-complete screen: on start it rates the finished run by its time, adds that
 * rating's score to the saved total, raises the unlocked-level count and saves a per-level best
 * time, then animates the stars and buttons into view. Start sets the static fields and the star
 * flags that later code reads, and it calls showRating before the score is added. Delayed Invoke
 * calls chain the ads and the achievement check after the screen appears. Update passes each left
 * click to MovementControl, which hit-tests the buttons and loads the menu or the loading scene.
 */
using System;
using UnityEngine;


public class newGameWinScript : MonoBehaviour
{
	
	 
	/// <summary>
	/// These textures are found by GameObject name in Start and resized there; MovementControl
	/// reads their screen rects, so Start must run before any click is handled.
	/// </summary>
	private GUITexture goodJobText;
	private GUITexture Facebook;
	private GUITexture HomeBtn;
	private GUITexture acchivements;
	private GUITexture leaderboards;
	private GUITexture board;
	private GUITexture star1;
	private GUITexture star2;
	private GUITexture star3;
	private GUITexture nextLevelBtn;
	private GUITexture replayBtn;
	/// <summary>
	/// Static, so these values outlive this component and stay readable from other scripts after
	/// the scene changes; Start sets inviteOneTime to false and levelcomplete to true on every
	/// visit.
	/// </summary>
	public static bool inviteOneTime,levelcomplete;

	/// <summary>
	/// Copied from JControlledCar.currentlevel in Start.
	/// </summary>
	public static int nextlevel=0;
	/// <summary>
	/// One past the finished level, for example 4 after level 3; Start writes it to LevelsUnlocked
	/// only when it is higher than the stored value.
	/// </summary>
	public static int unlocklevel;
	/// <summary>
	/// showRating sets exactly one of these three flags, and Start uses it to choose how many stars
	/// to animate.
	/// </summary>
	bool draw2Stars=false,draw3Stars=false,draw1Stars=false;
	/// <summary>
	/// Points for this run: 5000, 3000 or 1000 from showRating. Every branch there writes it, so a
	/// value left from an earlier visit is always overwritten before it is added to the total.
	/// </summary>
	public static int levelscore;
	
	/// <summary>
	/// Value fields showing this run's time and the stored best as two-digit minutes:seconds;
	/// storeBestTime fills them.
	/// </summary>
	public GUIText yourTime;
	public GUIText bestTime;
	
	/// <summary>
	/// Caption fields next to the time values; Start gives them their fixed text and a font size.
	/// </summary>
	public GUIText urTime;
	public GUIText bsttime;
	
	/// <summary>
	/// Absolute run time read by showRating; it is compared only against the star thresholds.
	/// </summary>
	private float _totalSecs;
	private string text;
	public static bool cameFromLevelCompeter;
	/// <summary>
	/// Order matters here. showRating must run before the score line because it sets levelscore.
	/// Each texture lookup must finish before its animation is started, and storeBestTime runs
	/// after the defaults below exist, so its comparisons always find a stored value.
	/// </summary>
	void Start()
	{
			// Fonts scale with screen width: on a 1280-pixel-wide screen the captions get size 36
			// (1280/35, integer division) and the values below get 35 (1280/36).
			urTime.fontSize=Screen.width/35;
			bsttime.fontSize=Screen.width/35;
			
			// First-run defaults for levels 1 to 12: best minutes start at 100. Any finished run
			// under 100 minutes then passes the minutes-less test in storeBestTime and becomes the
			// first record. Keys that already exist are left alone.
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min, 100);
				
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min, 100);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Min))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min, 100);
			}
			// Seconds default to 600. It is compared only when the minutes are equal, and any real
			// seconds value fits under it.
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, 600);
			}
			if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, 600);
			}
			
			
				// Fixed caption text, set here after the size assignments above.
				urTime.text = "Your Time :";
				bsttime.text = "Best time  :";
			
				yourTime.fontSize = Screen.width / 36;
				bestTime.fontSize = Screen.width / 36;
			
			// Reset on each visit, so this flag starts false on every level-complete screen.
			inviteOneTime=false;
			levelcomplete=true;
			// nextlevel and unlocklevel come from the level the car script last ran; unlocklevel
			// ends one higher.
			nextlevel = JControlledCar.currentlevel;
			unlocklevel = nextlevel;
			unlocklevel = unlocklevel + 1;
		// Must precede the next line because it sets levelscore. Example: a 200-second run gives
		// levelscore 3000, which is added to the stored Score.
		showRating();
		// The total is kept across runs. GetInt returns 0 when the key is missing, so the first
		// completion stores just this run's points.
		PlayerPrefs.SetInt(GameEnums.Score, PlayerPrefs.GetInt(GameEnums.Score)+levelscore);
		// The unlocked count only goes up: replaying an earlier level gives a smaller unlocklevel
		// and leaves the stored value unchanged.
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);}
		
		// Each block follows the same pattern. It finds the object by name, passes its authored
		// inset width and height with a 1280x480 reference to guiControl.buttoncalculations, and
		// then sizes the inset as Screen.width divided by guiControl.ydashval and guiControl.zval.
		// Those values are read right after each call, so each call stays paired with its own
		// assignment.
		goodJobText = GameObject.Find("goodJobText").guiTexture;
		guiControl.buttoncalculations(goodJobText.gameObject.guiTexture.pixelInset.width, goodJobText.gameObject.guiTexture.pixelInset.height,1280,480);
		goodJobText.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		Facebook = GameObject.Find("Facebook").guiTexture;
		guiControl.buttoncalculations(Facebook.gameObject.guiTexture.pixelInset.width, Facebook.gameObject.guiTexture.pixelInset.height,1280,480);
		Facebook.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		HomeBtn = GameObject.Find("HomeBtn").guiTexture;
		guiControl.buttoncalculations(HomeBtn.gameObject.guiTexture.pixelInset.width, HomeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		HomeBtn.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		board = GameObject.Find("board").guiTexture;
		guiControl.buttoncalculations(board.gameObject.guiTexture.pixelInset.width, board.gameObject.guiTexture.pixelInset.height,1280,480);
		board.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		star1 = GameObject.Find("star1").guiTexture;
		guiControl.buttoncalculations(star1.gameObject.guiTexture.pixelInset.width, star1.gameObject.guiTexture.pixelInset.height,1280,480);
		star1.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		star2 = GameObject.Find("star2").guiTexture;
		guiControl.buttoncalculations(star2.gameObject.guiTexture.pixelInset.width, star2.gameObject.guiTexture.pixelInset.height,1280,480);
		star2.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		star3 = GameObject.Find("star3").guiTexture;
		guiControl.buttoncalculations(star3.gameObject.guiTexture.pixelInset.width, star3.gameObject.guiTexture.pixelInset.height,1280,480);
		star3.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		nextLevelBtn = GameObject.Find("nextLevelBtn").guiTexture;
		guiControl.buttoncalculations(nextLevelBtn.gameObject.guiTexture.pixelInset.width, nextLevelBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		nextLevelBtn.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		replayBtn = GameObject.Find("replayBtn").guiTexture;
		guiControl.buttoncalculations(replayBtn.gameObject.guiTexture.pixelInset.width, replayBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		replayBtn.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		// After 2 seconds, ShakeComplete starts the ad chain, which lets the reveal animations
		// below play first.
		Invoke("ShakeComplete",2);

		
		// Only one branch runs. Stars fade to full alpha and scale on a staggered delay: 0.6 s for
		// the first, 0.9 s for the second and 1.2 s for the third, so two stars finish about 1.3 s
		// after start.
		if(draw1Stars)
		{
			iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.6, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.6, "easetype", "easeOutQuint"));
		}
		else if(draw2Stars)
		{
			iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.6, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.6, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(star2.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.9, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.9, "easetype", "easeOutQuint"));
		}
		else if(draw3Stars)
		{
			iTween.FadeTo(star1.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.6, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.6, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(star2.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.9, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.9, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(star3.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 1.2, "easetype", "easeOutQuint"));
			iTween.ScaleTo(star3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 1.2, "easetype", "easeOutQuint"));
		}
		
		
		
		// The buttons slide to their resting y one after another (Facebook at 1.3 s, replay at 1.5
		// s, home at 1.6 s) in the viewport-relative units a GUITexture position uses.
		// nextLevelBtn is not moved.
		iTween.MoveTo(Facebook.gameObject, iTween.Hash("y", 0.21, "time", 0.4, "delay", 1.3, "easetype", "easeOutQuint"));
	  	  iTween.MoveTo(replayBtn.gameObject, iTween.Hash("y", 0.20, "time", 0.4, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo(HomeBtn.gameObject, iTween.Hash("y", 0.21, "time", 0.4, "delay", 1.6, "easetype", "easeOutQuint"));
		
		
		// Runs after the textures exist and fills yourTime and bestTime for the current level.
		storeBestTime();
		// Achievement checks are deferred by 1 second through Invoke, which needs the method name
		// as a string.
		Invoke("addhiFun",1);
		
	}
	
	/// <summary>
	/// Target of the string-based Invoke in Start; renaming it breaks that call.
	/// </summary>
	void addhiFun()
	{
		GSConfig.checkAchievments();
	}
	
	/// <summary>
	/// First step of the ad chain: it shows the popup ad, then schedules calladd 1.5 seconds later,
	/// about 3.5 seconds after Start.
	/// </summary>
	void ShakeComplete()
	{
		IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		Invoke("calladd",1.5f);
	}
	
	/// <summary>
	/// Second step of the ad chain, reached only through the Invoke in ShakeComplete.
	/// </summary>
	void calladd()
	{
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}
	
	/// <summary>
	/// Rates the run by the car's elapsed seconds, taken as an absolute value, and sets both the
	/// star flag and levelscore. Examples: 120 s gives 3 stars and 5000, 200 s gives 2 stars and
	/// 3000, 300 s gives 1 star and 1000. This uses JControlledCar.timeseconds, while the best-time
	/// record uses the separate minutes and seconds values in newsmoothfollow.
	/// </summary>
	void showRating()
	{
		
		
			// Math.Abs makes a negative timer value rate by its size, so -120 is treated like 120.
			_totalSecs = Math.Abs(JControlledCar.timeseconds);
			if(_totalSecs<150)
			{
				draw3Stars = true;
				levelscore=5000;
			}
			else if(_totalSecs>150 && _totalSecs < 250)
			{
				
				draw2Stars=true;
				levelscore=3000;
				
			}
			else
			{
				
				// Fallback for every time the two tests above don't match, including values of 250
				// and over; it gives the lowest score and one star.
				print("GREAT.....SHOW 5 STARS");
				levelscore=1000;
				draw1Stars=true;
			}
		
	}
	
	/// <summary>
	/// Only the frame the left button goes down counts, so holding the button doesn't repeat a
	/// press. On touch devices Unity reports a single touch through this mouse input as well.
	/// </summary>
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}
	
		/// <summary>
		/// Target of the delayed Invoke from the home button; the 0.4 s wait lets the 0.3 s
		/// press-fade finish before the scene unloads.
		/// </summary>
		void callhome()
	{
		Application.LoadLevel("NewMenu");
	}
			
	/// <summary>
	/// Hit-tests the click against each button's screen rect. mousePosition and GetScreenRect both
	/// use bottom-left pixel origins, so they compare directly. The checks are separate ifs rather
	/// than else-ifs, so a point inside overlapping rects triggers each matching button.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		// Every button gives the same press feedback: it dips to alpha 0.1 in 0.05 s, then returns
		// to full alpha after a 0.2 s delay.
		if (Facebook.GetScreenRect().Contains(position)){
			print("this is Facebook button");
			iTween.FadeTo(Facebook.gameObject, iTween.Hash("alpha",0.1, "time", 0.05f));
			iTween.FadeTo(Facebook.gameObject, iTween.Hash("alpha",1, "time", 0.1f, "delay", 0.2f));
			IntegerAdsManager.Instance.Share();
			
		}
		
		// Home leaves through callhome after 0.4 s rather than loading at once, so the feedback
		// fade can finish.
		if(HomeBtn.GetScreenRect().Contains(position)){
			iTween.FadeTo(HomeBtn.gameObject, iTween.Hash("alpha",0.1, "time", 0.05f));
			iTween.FadeTo(HomeBtn.gameObject, iTween.Hash("alpha",1, "time", 0.1f, "delay", 0.2f));
			print("this is HomeBtn button");
			Invoke("callhome",0.4f);
		}
		// This loads the menu scene at once, with no delay, so the scene changes before the
		// feedback fade plays out.
		if(nextLevelBtn.GetScreenRect().Contains(position)){
			iTween.FadeTo(nextLevelBtn.gameObject, iTween.Hash("alpha",0.1, "time", 0.05f));
			iTween.FadeTo(nextLevelBtn.gameObject, iTween.Hash("alpha",1, "time", 0.1f, "delay", 0.2f));
			Application.LoadLevel("NewMenu");
			print("this is nextLevelBtn button");
		}
		// The car's started flag is cleared right away, while the scene change waits 0.4 s in
		// callretry.
		if(replayBtn.GetScreenRect().Contains(position)){
			iTween.FadeTo(replayBtn.gameObject, iTween.Hash("alpha",0.1, "time", 0.05f));
			iTween.FadeTo(replayBtn.gameObject, iTween.Hash("alpha",1, "time", 0.1f, "delay", 0.2f));
			Invoke("callretry",0.4f);
			JControlledCar.started = false;			
		}
	}
	
	void callretry()
	{
		// Builds the scene name from the level number, for example 3 becomes "Level3", and hands
		// it to the loading scene through a static field before loading that scene.
		Loading.levelName="Level" + JControlledCar.currentlevel;
		Application.LoadLevel("Loading");
	}
	/// <summary>
	/// Saves and shows the best time for the current level. Each branch differs only in which pair
	/// of PlayerPrefs keys it uses. A level number outside 1 to 12 matches no branch and leaves
	/// both time fields unchanged.
	/// </summary>
	void storeBestTime()
	{
		// The rule in each branch: with equal minutes, seconds lower than or equal to the stored
		// seconds replace the record; with fewer minutes, both values replace it whatever the
		// seconds. Example: best 1:45 and run 1:30 stores 1:30; best 1:10 and run 0:59 stores
		// 0:59; run 2:05 against 1:30 changes nothing.
		if(JControlledCar.currentlevel==1)
		{	
		// The equal-minutes test runs first. If it stores a record, the stored minutes then match
		// the run's minutes, so the fewer-minutes test below is false and the keys aren't written
		// twice.
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel1Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel1Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		// Seconds are stored together with the minutes here, so a new record never mixes old
		// seconds with new minutes.
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel1Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);			
		}
		// The 00 format pads each part to two digits, so 1 minute 5 seconds shows as 01:05. A
		// value of 100 or more, such as the default best minutes, prints all three digits.
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		// The best time is read back after any update, so a new record shows the same value in
		// both fields.
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel1Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
		}
		else if(JControlledCar.currentlevel==2)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel2Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel2Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel2Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel2Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
		}
		else if(JControlledCar.currentlevel==3)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel3Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel3Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel3Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel3Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
		}
		else if(JControlledCar.currentlevel==4)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel4Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel4Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel4Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel4Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
		}
		else if(JControlledCar.currentlevel==5)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel5Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel5Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel5Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel5Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
		}
		else if(JControlledCar.currentlevel==6)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel6Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel6Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel6Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel6Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));
		}
		else if(JControlledCar.currentlevel==7)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel7Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel7Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel7Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel7Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));
		}
		else if(JControlledCar.currentlevel==8)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel8Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel8Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel8Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel8Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));
		}
		else if(JControlledCar.currentlevel==9)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel9Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel9Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel9Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel9Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
		}
		else if(JControlledCar.currentlevel==10)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel10Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel10Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel10Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel10Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));
		}
		else if(JControlledCar.currentlevel==11)
		{	
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel11Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel11Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel11Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel11Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));
		}
		else if(JControlledCar.currentlevel==12)
		{	
		// The last branch applies the same rules to the level-12 keys.
		if(newsmoothfollow.displayMinutes==PlayerPrefs.GetInt(gameEnum.bestLevel12Min))
		{
			if(newsmoothfollow.displaySeconds<=PlayerPrefs.GetInt(gameEnum.bestLevel12Sec))
			{
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}
		}
		
		if (newsmoothfollow.displayMinutes<PlayerPrefs.GetInt(gameEnum.bestLevel12Min))
		{
			print("new minutes record");
			PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
			PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);			
		}
		yourTime.text=String.Format("{0:00}:{1:00}",
			newsmoothfollow.displayMinutes, 
			newsmoothfollow.displaySeconds);
		
		bestTime.text=String.Format("{0:00}:{1:00}",
			PlayerPrefs.GetInt(gameEnum.bestLevel12Min), 
			PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
		}
	}
}
