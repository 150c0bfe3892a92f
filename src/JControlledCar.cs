/*
 * Static fields shared across scripts: the current level, its time in seconds, and a started flag.
 */
using UnityEngine;

public class JControlledCar : MonoBehaviour {
	
	public static int currentlevel;
	public static float timeseconds;
	public static bool started;
}
