/*
 * Plays three screens in turn on the stub engine: Levelcomplete, then the win screen, then the
 * steering wheel. Scenes builds each one on an empty scene after a simulated level. Engine.Frame
 * moves the clock between steps. PlayerPrefs is not cleared between screens, so the win screen
 * starts from any values Levelcomplete stored.
 */
using System;
using System.Globalization;
using UnityEngine;

// The start: does the engine's part for the three screens after the level given, and prints what each job produced.
// dotnet run --project example -- LEVEL SECONDS   (default: level 3 in 130 s)
public static class Program
{
	public static void Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0]) : 3;
		float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 130f;

		Console.WriteLine("== Level complete: level " + level + " in " + seconds + " s");
		Levelcomplete complete = Scenes.Levelcomplete(level, seconds);
		// Three seconds of clock let any calls scheduled with Invoke in that time run before the
		// stars are counted.
		Engine.Frame(3f);
		Console.WriteLine("stars " + Scenes.Shown("1star", "2star", "3star") + ", level score " + Levelcomplete.levelscore + ", Score " + PlayerPrefs.GetInt(GameEnums.Score) + ", LevelsUnlocked " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// Each click hits the centre of the texture's rect as it stands now. Nextlevel, placed at
		// x 1.1, centres at 1.1 × 1280 + 90 = 1498 px, past the 1280 px screen, unless a script
		// has moved it.
		foreach (string button in new[] { "nextlevel", "retry", "home", "mgames", "completetext", "completetext", "fb", "lBorad", "Achievements", "board" })
		{
			Console.WriteLine("click " + button);
			Scenes.Click(button);
			Console.WriteLine("        Loading.levelName " + Loading.levelName + ", selectedbike " + selectedBikeData.selectedbike + ", started " + JControlledCar.started);
		}
		// Calls the method on every component of the levelcomplete object that declares it.
		complete.gameObject.SendMessage("authenticationSucceededEvent", "");
		Console.WriteLine("authenticationSucceededEvent: isSignG " + GSConfig.isSignG);

		Console.WriteLine("== Win screen: level " + level + " in " + seconds + " s");
		newGameWinScript win = Scenes.Win(level, seconds);
		Engine.Frame(4f);
		Console.WriteLine("stars " + Scenes.Shown("star1", "star2", "star3") + ", level score " + newGameWinScript.levelscore + ", Score " + PlayerPrefs.GetInt(GameEnums.Score) + ", LevelsUnlocked " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Console.WriteLine(win.urTime.text + " " + win.yourTime.text + "   " + win.bsttime.text + " " + win.bestTime.text);
		foreach (string button in new[] { "Facebook", "HomeBtn", "nextLevelBtn", "replayBtn", "board" })
		{
			Console.WriteLine("click " + button);
			Scenes.Click(button);
			Engine.Frame(0.5f);
			Console.WriteLine("        Loading.levelName " + Loading.levelName + ", started " + JControlledCar.started);
		}

		Console.WriteLine("== Steering wheel, centred at (200, 500) in GUI pixels");
		Scenes.Wheel(200f, 500f);
		// Mouse y counts from the bottom, so 720 − 500 = 220 is GUI y 500. This press is 40 px
		// right of the centre, and the next frame moves it to 40 px below, at GUI y 540.
		Scenes.Mouse(240f, Screen.height - 500f, true);
		Scenes.Mouse(200f, Screen.height - 540f, true);
		Console.WriteLine("dragged a quarter turn: angle " + steering.angle);
		Scenes.Mouse(200f, Screen.height - 540f, false);
		Console.WriteLine("released: angle " + steering.angle);
		Scenes.Mouse(600f, 100f, true);
		Scenes.Mouse(650f, 200f, true);
		Console.WriteLine("pressed outside and dragged: angle " + steering.angle);
		Scenes.Mouse(650f, 200f, false);
	}
}
