/// <summary>
/// Tells how much of which money is missing.
/// </summary>
public class MessageBoxNoMoney : MessageBoxConfirm {

	public void SetText(int moneyType, int count){
		string typeChar = MessageBox.INSTANCE.GetTypeChar(moneyType);
		SetText("缺少 " + typeChar, "还差 " + count + typeChar);
	}
}
