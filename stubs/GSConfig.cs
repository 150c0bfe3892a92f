// Stand-in for GSConfig, the Google Play Games sign-in and achievements wrapper: not rebuilt; no sign-in
// happens here, and checking achievements only prints that it was asked.
using UnityEngine;

public class GSConfig
{
	public static bool isSignG;

	public static void checkAchievments() { Debug.Log("checkAchievments"); }
}
