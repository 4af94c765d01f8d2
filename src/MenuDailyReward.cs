using UnityEngine;

/// <summary>
/// The daily reward screen. When it opens by itself it saves the server's day, so that it opens by
/// itself once a day.
/// </summary>
public class MenuDailyReward : MenuAbs {
	public static bool isAutoShow = false;

	override public void Show(){
		base.Show();
		if(isAutoShow){
			PlayerPrefs.SetString(CommonTools.EncodeString(DailyRewardData.SHOWN_DAY_KEY), CommonTools.EncodeString<int>(DailyRewardData.serverDay));
			isAutoShow = false;
		}
	}
}
