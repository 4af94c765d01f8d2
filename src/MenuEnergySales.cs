/// <summary>
/// The energy offer, tag 2109: a purchase fills the energy up.
/// </summary>
public class MenuEnergySales : MenuAbs {
	public const int MTag = 2109;

	override public int TAG{
		get{return MTag;}
	}

	public void BuyEneryEnd(){
		Profile.Energy = Profile.EnergyMax;
		Profile.UpdateEnergy();
		Menu.INSTANCE.mTopbar.ResetEnergy();
	}
}
