/// <summary>
/// A static string, null until assigned, that Program prints after each click.
/// </summary>
public class selectedBikeData {
	
	public static string selectedbike;
}
