/*
 * Drives the win screen for level 3 played in 130 s. The tests cover stars, score, unlock and
 * per-level best times in PlayerPrefs, the time texts, the timed achievement and ad calls, and the
 * button rows and clicks. The constructor clears PlayerPrefs, Debug.lines and Loading.levelName so
 * each test starts empty. Clearing the level name lets replay's delayed value be seen arriving.
 */
using UnityEngine;
using Xunit;

public class WinTests
{
	public WinTests()
	{
		PlayerPrefs.DeleteAll();
		Debug.lines.Clear();
		Loading.levelName = null;
	}

	[Fact]
	public void TheTimeGivesStarsScoreAndUnlock()
	{
		PlayerPrefs.SetInt(GameEnums.Score, 1000);
		Scenes.Win(3, 130f);
		Engine.Frame(2f);
		Assert.Equal(3, Scenes.Shown("star1", "star2", "star3"));
		// The stored 1000 plus 5000 for 130 s gives 6000.
		Assert.Equal(6000, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void TheBestTimeIsStoredAndShown()
	{
		newGameWinScript win = Scenes.Win(3, 130f);
		// 130 s splits into 2 min and 10 s, which are stored as level 3's best. Level 12, never
		// played, is filled with 100 min and 600 s.
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.bestLevel3Min));
		Assert.Equal(10, PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
		Assert.Equal(100, PlayerPrefs.GetInt(gameEnum.bestLevel12Min));
		Assert.Equal(600, PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
		// Each label and its value are separate texts, and the value shows two digits for minutes
		// and two for seconds.
		Assert.Equal("Your Time : 02:10", win.urTime.text + " " + win.yourTime.text);
		Assert.Equal("Best time  : 02:10", win.bsttime.text + " " + win.bestTime.text);
		// Font sizes follow the screen width, so they scale with resolution.
		Assert.Equal(Screen.width / 35, win.urTime.fontSize);
		Assert.Equal(Screen.width / 36, win.yourTime.fontSize);
	}

	// Played: 2:10 on level 3, against the best given; level 4's best must not move.
	[Theory]
	[InlineData(3, 0, 2, 10)]
	[InlineData(2, 20, 2, 10)]
	[InlineData(2, 5, 2, 5)]
	[InlineData(1, 59, 1, 59)]
	public void TheBestTimeIsReplacedOnlyByAFasterOne(int bestMinutes, int bestSeconds, int minutes, int seconds)
	{
		PlayerPrefs.SetInt(gameEnum.bestLevel3Min, bestMinutes);
		PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, bestSeconds);
		PlayerPrefs.SetInt(gameEnum.bestLevel4Min, 5);
		PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, 0);
		// 3:00 and 2:20 are slower, so 2:10 replaces them. 2:05 and 1:59 are faster and stay.
		Scenes.Win(3, 130f);
		Assert.Equal(minutes, PlayerPrefs.GetInt(gameEnum.bestLevel3Min));
		Assert.Equal(seconds, PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.bestLevel4Min));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
	}

	[Fact]
	public void AchievementsThenThePopupAdThenTheAd()
	{
		Scenes.Win(3, 130f);
		Debug.lines.Clear();
		// In total time: achievements come between 0.9 and 1.1 s, the popup ad by 2.1 s, and the
		// ad between 3.4 and 3.6 s.
		Engine.Frame(0.9f);
		Assert.Empty(Debug.lines);
		Engine.Frame(0.2f);
		Assert.Equal(new[] { "checkAchievments" }, Debug.lines);
		Engine.Frame(1f);
		Assert.Equal(new[] { "checkAchievments", "ShowPopupAd LEVEL_COMPLETE" }, Debug.lines);
		Engine.Frame(1.3f);
		Assert.Equal(2, Debug.lines.Count);
		Engine.Frame(0.2f);
		Assert.Equal(new[] { "checkAchievments", "ShowPopupAd LEVEL_COMPLETE", "ShowAd LEVEL_COMPLETE" }, Debug.lines);
	}

	[Fact]
	public void ButtonsAreSizedAndMoveUpToTheirRows()
	{
		Scenes.Win(3, 130f);
		Engine.Frame(2f);
		Rect facebook = GameObject.Find("Facebook").guiTexture.GetScreenRect();
		// After 2 s the buttons have risen from y = -0.2 to rows at 0.21 and 0.20 of the height,
		// keeping their 150×60 size.
		Assert.Equal(0.21f * Screen.height, facebook.y, 2);
		Assert.Equal(150f, facebook.width, 2);
		Assert.Equal(60f, facebook.height, 2);
		Assert.Equal(0.20f * Screen.height, GameObject.Find("replayBtn").guiTexture.GetScreenRect().y, 2);
		Assert.Equal(0.21f * Screen.height, GameObject.Find("HomeBtn").guiTexture.GetScreenRect().y, 2);
	}

	[Fact]
	public void EachButtonDoesItsJob()
	{
		Scenes.Win(3, 130f);
		Engine.Frame(4f);
		Debug.lines.Clear();
		Scenes.Click("Facebook");
		Assert.Contains("Share", Debug.lines);
		Scenes.Click("HomeBtn");
		// Home's load waits for a later frame and has happened 0.4 s on.
		Assert.DoesNotContain("LoadLevel NewMenu", Debug.lines);
		Engine.Frame(0.4f);
		Assert.Contains("LoadLevel NewMenu", Debug.lines);
		Debug.lines.Clear();
		Scenes.Click("nextLevelBtn");
		// Next level loads NewMenu at once, with no delay.
		Assert.Contains("LoadLevel NewMenu", Debug.lines);
		Scenes.Click("replayBtn");
		Assert.False(JControlledCar.started);
		// Replay clears started at once but sets the level name only after a delay.
		Assert.Null(Loading.levelName);
		Engine.Frame(0.4f);
		Assert.Equal("Level3", Loading.levelName);
		Assert.Contains("LoadLevel Loading", Debug.lines);
		Debug.lines.Clear();
		// The board is not a button, so clicking it logs nothing.
		Scenes.Click("board");
		Engine.Frame(0.5f);
		Assert.Empty(Debug.lines);
	}
}
