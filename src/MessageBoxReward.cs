/// <summary>
/// Shows a reward in the rewardString format ("gold,10;cash,1000") and grants its gold, cash and
/// silver entries.
/// </summary>
public class MessageBoxReward : MessageBoxConfirm {

	public void SetReward(string reward){
		gameObject.SetActive(true);
		SetText("奖励", reward);
		foreach(string entry in reward.Split(';')){
			string[] item = entry.Split(',');
			if(item[0] == "gold"){
				Profile.UpdateGold(int.Parse(item[1]));
			}
			else if(item[0] == "cash"){
				Profile.UpdateCash(int.Parse(item[1]));
			}
			else if(item[0] == "silver"){
				Profile.UpdateSilver(int.Parse(item[1]));
			}
		}
		Menu.INSTANCE.mTopbar.RefreshMoney();
	}
}
