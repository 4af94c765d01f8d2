using UnityEngine;

/// <summary>
/// The month card. Buying one is the store's, which is not in this code; a running card's end
/// time is saved.
/// </summary>
public class MonthCardController
{
	public static MonthCardController INSTANCE = new MonthCardController();

	/// <summary>
	/// True unless a month card runs: its saved end time (milliseconds) is ahead.
	/// </summary>
	public bool CanBuyMonthCard()
	{
		long endTime;
		string saved = CommonTools.DecodeString(PlayerPrefs.GetString(CommonTools.EncodeString("MonthCardEndTime"), ""));
		return !long.TryParse(saved, out endTime) || endTime <= NoticeDatas.GetApplicationMilliSecond(NoticeDatas.ApplicationNowTime);
	}
}
