/*
 * Turns a button's pixel size and a page resolution into two values kept in shared static fields.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {
	
	public static float ydashval;
	public static float zval;
	
	/// <summary>
	/// Example: 180×64 with pageres 1280 gives ydashval = 1280/180 ≈ 7.11 and zval = 1280/64 = 20;
	/// minscreen cancels out.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		float xval = buttonwidth / buttonheight;
		float xdashval = (buttonwidth*minscreen)/pageres;
		ydashval = minscreen / xdashval;
		zval = xval*ydashval;
	}//buttoncalculations close
}
