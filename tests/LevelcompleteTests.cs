/*
 * Drives the level-complete screen through Scenes. Each test builds the screen for level 3 with a
 * play time and runs frames. It then checks the stars, the stored score and unlock, button
 * placement, and what each click logs, all read back from PlayerPrefs and Debug.lines. The
 * constructor clears both before each test because the screen reads and adds to what is stored.
 */
using UnityEngine;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelcompleteTests
{
	public LevelcompleteTests()
	{
		PlayerPrefs.DeleteAll();
		Debug.lines.Clear();
	}

	/// <summary>
	/// Traced cases: 130 s gives three stars and 5000, 200 s gives two and 3000, 300 s gives one
	/// and 1000. Each case unlocks level 3 + 1 = 4.
	/// </summary>
	[Theory]
	[InlineData(130f, 3, 5000)]
	[InlineData(200f, 2, 3000)]
	[InlineData(300f, 1, 1000)]
	public void TheTimeGivesStarsScoreAndUnlock(float seconds, int stars, int score)
	{
		Scenes.Levelcomplete(3, seconds);
		// Three seconds is enough for the stars to finish fading in.
		Engine.Frame(3f);
		Assert.Equal(stars, Scenes.Shown("1star", "2star", "3star"));
		Assert.Equal(score, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void ScoreGrowsAndTheUnlockIsNeverLowered()
	{
		PlayerPrefs.SetInt(GameEnums.Score, 1000);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 9);
		Scenes.Levelcomplete(3, 130f);
		// The stored 1000 plus 5000 for 130 s gives 6000. The unlock stays at 9 because 4 is
		// lower.
		Assert.Equal(6000, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal(9, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void ButtonsAreSizedAndMoveInThenTheAdIsAsked()
	{
		Scenes.Levelcomplete(3, 130f);
		Assert.Contains("checkAchievments", Debug.lines);
		// No ad is asked for by 2 s, but one is by 2.2 s, after the buttons have moved.
		Engine.Frame(2f);
		Assert.DoesNotContain("ShowAd LEVEL_COMPLETE", Debug.lines);
		Engine.Frame(0.2f);
		Assert.Contains("ShowAd LEVEL_COMPLETE", Debug.lines);
		Rect next = GameObject.Find("nextlevel").guiTexture.GetScreenRect();
		// The button started at x = 1.1, off screen, and now sits at 0.804 of the width with its
		// pixel size kept.
		Assert.Equal(0.804f * Screen.width, next.x, 2);
		Assert.Equal(0.53f * Screen.height, next.y, 2);
		Assert.Equal(180f, next.width, 2);
		Assert.Equal(64f, next.height, 2);
	}

	[Fact]
	public void EachButtonDoesItsJob()
	{
		Scenes.Levelcomplete(3, 130f);
		Engine.Frame(3f);
		Debug.lines.Clear();
		Scenes.Click("nextlevel");
		Assert.Equal("Level4", Loading.levelName);
		Assert.Equal("truck3", selectedBikeData.selectedbike);
		Assert.False(JControlledCar.started);
		Scenes.Click("retry");
		Assert.Equal("Level3", Loading.levelName);
		// The expected lines below follow this click order: home and retry each load Loading, then
		// the rest log in turn, and board logs nothing.
		foreach (string name in new[] { "home", "mgames", "completetext", "fb", "lBorad", "Achievements", "board" })
			Scenes.Click(name);
		Assert.Equal(new[] { "LoadLevel Loading", "LoadLevel Loading", "LoadLevel Menu", "ShowMoreGames",
			"OpenURL market://details?id=com.calvivia.transporter3d", "Share", "facebook button clicked on level complete page" }, Debug.lines);
	}

	[Fact]
	public void RateUsOpensThePageOnceForTwoClicks()
	{
		Scenes.Levelcomplete(3, 130f);
		Engine.Frame(3f);
		Scenes.Click("completetext");
		Scenes.Click("completetext");
		// Two clicks open the page only once.
		Assert.Single(Debug.lines, line => line.StartsWith("OpenURL"));
	}

	[Fact]
	public void SignInSetsIsSignG()
	{
		GSConfig.isSignG = false;
		// SendMessage calls the handler by name on the screen's object.
		Scenes.Levelcomplete(3, 130f).gameObject.SendMessage("authenticationSucceededEvent", "");
		Assert.True(GSConfig.isSignG);
	}
}
