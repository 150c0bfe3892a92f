using UnityEngine;

// The engine's part that a scene holds: the objects each screen finds by name, with their pixel sizes and
// places (the buttons off screen until they move in), the fields a scene assigns, and the mouse.
public static class Scenes
{
	// The game as the level just played leaves it.
	static void LevelPlayed(int level, float seconds)
	{
		JControlledCar.currentlevel = level;
		JControlledCar.timeseconds = seconds;
		JControlledCar.started = true;
		newsmoothfollow.displayMinutes = (int)seconds / 60;
		newsmoothfollow.displaySeconds = (int)seconds % 60;
	}

	// Each screen is built on an empty scene after the level played, and started by its first frame.
	public static Levelcomplete Levelcomplete(int level, float seconds)
	{
		LevelPlayed(level, seconds);
		Engine.LoadEmptyScene();
		Texture("leveltext", 400, 80, 0.3f, 0.85f);
		Texture("lBorad", 180, 64, 0.27f, -0.2f);
		Texture("Achievements", 180, 64, 0.014f, -0.2f);
		Texture("completetext", 180, 64, 1.1f, 0.845f);
		Texture("home", 180, 64, 1.1f, 0.17f);
		Texture("retry", 180, 64, 1.1f, 0.4f);
		Texture("mgames", 180, 64, 1.1f, 0.29f);
		Texture("nextlevel", 180, 64, 1.1f, 0.53f);
		Texture("fb", 180, 64, 0.367f, 0.13f);
		Texture("board", 600, 300, 0.264f, 0.344f);
		Texture("InviteFb", 180, 64, 0.41f, 0.32f);
		Texture("BG", 1280, 720, 0f, 0f);
		Texture("title", 320, 72, 0.12f, 1.1f);
		Texture("innerbox", 950, 650, 0.01f, 0.079f);
		Texture("lvltext", 730, 256, 0.15f, 0.2f);
		Hidden("1star", 100, 100, 0f, 0f);
		Hidden("2star", 100, 100, 0f, 0f);
		Hidden("3star", 100, 100, 0f, 0f);
		Levelcomplete complete = new GameObject("levelcomplete").AddComponent<Levelcomplete>();
		Engine.Frame(0f);
		return complete;
	}

	public static newGameWinScript Win(int level, float seconds)
	{
		LevelPlayed(level, seconds);
		Engine.LoadEmptyScene();
		Texture("goodJobText", 400, 80, 0.35f, 0.8f);
		Texture("Facebook", 150, 60, 0.3f, -0.2f);
		Texture("replayBtn", 150, 60, 0.45f, -0.2f);
		Texture("HomeBtn", 150, 60, 0.6f, -0.2f);
		Texture("nextLevelBtn", 150, 60, 0.75f, 0.2f);
		Texture("board", 600, 300, 0.25f, 0.35f);
		Hidden("star1", 100, 100, 0.35f, 0.55f);
		Hidden("star2", 100, 100, 0.45f, 0.55f);
		Hidden("star3", 100, 100, 0.55f, 0.55f);
		newGameWinScript win = new GameObject("win").AddComponent<newGameWinScript>();
		win.urTime = Text("urTime");
		win.yourTime = Text("yourTime");
		win.bsttime = Text("bsttime");
		win.bestTime = Text("bestTime");
		Engine.Frame(0f);
		return win;
	}

	// The wheel's localPosition is its centre in GUI pixels, y from the top.
	public static steering Wheel(float x, float y)
	{
		Engine.LoadEmptyScene();
		GameObject wheel = new GameObject("wheel");
		wheel.transform.localPosition = new Vector3(x, y, 0f);
		steering script = wheel.AddComponent<steering>();
		script.texture = new Texture2D();
		Engine.Frame(0f);
		return script;
	}

	// One frame with the mouse at (x, y), screen pixels from the bottom left.
	public static void Mouse(float x, float y, bool pressed)
	{
		Input.SetMouse(new Vector3(x, y, 0f), pressed);
		Engine.Frame(0.02f);
	}

	// A press and release at the middle of where the named texture stands now.
	public static void Click(string name)
	{
		Rect rect = GameObject.Find(name).guiTexture.GetScreenRect();
		Mouse(rect.x + rect.width / 2, rect.y + rect.height / 2, true);
		Mouse(rect.x + rect.width / 2, rect.y + rect.height / 2, false);
	}

	// How many of the named textures have faded in.
	public static int Shown(params string[] names)
	{
		int shown = 0;
		foreach (string name in names)
			if (GameObject.Find(name).guiTexture.color.a == 1f)
				shown++;
		return shown;
	}

	static GUITexture Texture(string name, float width, float height, float x, float y)
	{
		GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0f, 0f, width, height);
		texture.transform.position = new Vector3(x, y, 0f);
		return texture;
	}

	static void Hidden(string name, float width, float height, float x, float y)
	{
		Texture(name, width, height, x, y).color.a = 0f;
	}

	static GUIText Text(string name)
	{
		return new GameObject(name).AddComponent<GUIText>();
	}
}
