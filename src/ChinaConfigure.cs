/// <summary>
/// What this build of the game offers.
/// </summary>
public class ChinaConfigure
{
	public static bool HaveMoreGame = true;
	public static bool HaveShare = true;
	public static bool HaveThirdPartPay = true;
}
