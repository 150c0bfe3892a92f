// Stand-in for the ad manager (ads, more games, sharing): not rebuilt; each call prints what was asked.
using UnityEngine;

public enum GameState { LEVEL_COMPLETE }

public class IntegerAdsManager
{
	public static IntegerAdsManager Instance = new IntegerAdsManager();

	public void ShowAd(GameState state) { Debug.Log("ShowAd " + state); }
	public void ShowPopupAd(GameState state) { Debug.Log("ShowPopupAd " + state); }
	public void ShowMoreGames() { Debug.Log("ShowMoreGames"); }
	public void Share() { Debug.Log("Share"); }
}
