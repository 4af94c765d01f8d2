/// <summary>
/// The game's switches.
/// </summary>
public class Constants
{
	public static bool isTutorial = false;
	public static bool isPlayVideo = true;
}
