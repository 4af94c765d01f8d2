/// <summary>
/// Loads a map's missions; mapIndex is the map played.
/// </summary>
public class GameStgLoader
{
	public static int mapIndex = 0;
}
