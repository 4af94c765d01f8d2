/// <summary>
/// A running money activity, recharge or gem spending, with its window in milliseconds as text.
/// None runs unless one is set up.
/// </summary>
public class ChinaAct
{
	public static ChinaAct rechargeAct;
	public static ChinaAct consumeAct;

	public string startTime;
	public string endTime;
	public bool haveNew;

	public void HaveNew()
	{
		haveNew = true;
	}
}
