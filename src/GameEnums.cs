/// <summary>
/// Holds the PlayerPrefs key that Program reads with GetInt for the Score.
/// </summary>
public class GameEnums {
	
	public const string Score = "Score";
}
