using System;
using UnityEngine;

/// <summary>
/// Asks the game server for its time. IsNextDay tells whether the server's day differs from the
/// day on which the daily reward last opened by itself, which MenuDailyReward saves.
/// </summary>
public class DailyRewardData
{
	public const string SHOWN_DAY_KEY = "DailyRewardShownDay";

	public static bool IsNextDay = false;
	/// <summary>
	/// The server's day (local days since 1970) as last read.
	/// </summary>
	public static int serverDay;

	/// <summary>
	/// Calls end once an answer parses, else failed.
	/// </summary>
	public static void Load(Action end, Action failed)
	{
		WebTextRequest.Request(WebURLUtil.MAIN_SERVER + "q?k=time" + IabController.URLAddString(), delegate(WebTextRequest web)
		{
			long time;
			if (!long.TryParse(web.text.Trim(), out time))
			{
				failed();
				return;
			}
			serverDay = NoticeDatas.DayCount(time);
			IsNextDay = serverDay != CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString(SHOWN_DAY_KEY), ""), -1);
			end();
		}, delegate(WebTextRequest web)
		{
			failed();
		});
	}
}
