/*
 * Scenes.LevelPlayed sets these: 130 s gives 2 minutes and 10 seconds.
 */
using UnityEngine;

public class newsmoothfollow : MonoBehaviour {
	
	public static int displayMinutes;
	public static int displaySeconds;
}
