/// <summary>
/// Welcomes a new player with a reward.
/// </summary>
public class MessageBoxNewComerReward : MessageBoxConfirm {

	public void Show(){
		SetText("新手奖励", "欢迎加入，领取你的新手奖励");
	}
}
