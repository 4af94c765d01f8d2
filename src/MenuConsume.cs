/// <summary>
/// The gem spending activity: how many gems were spent within its window.
/// </summary>
public class MenuConsume : MenuAbs {
	public UILabel label;

	public void Refresh(){
		label.text = "" + MoneyRecords.INSTANCE.GetGemAmount(ChinaAct.consumeAct.startTime, ChinaAct.consumeAct.endTime);
	}
}
