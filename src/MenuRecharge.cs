/// <summary>
/// The recharge activity: how much was recharged within its window.
/// </summary>
public class MenuRecharge : MenuAbs {
	public UILabel label;

	public void Refresh(){
		label.text = "" + MoneyRecords.INSTANCE.GetRMBAmount(ChinaAct.rechargeAct.startTime, ChinaAct.rechargeAct.endTime);
	}
}
