using UnityEngine;

/// <summary>
/// The bar at the top of the menus: the player's money, energy and experience.
/// </summary>
public class MenuTopbar : MonoBehaviour {
	public UILabel goldLabel;
	public UILabel cashLabel;
	public UILabel silverLabel;
	public UILabel energyLabel;
	public UILabel expLabel;

	public void RefreshMoney(){
		goldLabel.text = "" + Profile.gold;
		cashLabel.text = "" + Profile.cash;
		silverLabel.text = "" + Profile.silver;
	}

	public void ResetEnergy(){
		energyLabel.text = Profile.Energy + "/" + Profile.EnergyMax;
	}

	public void ResetExp(){
		expLabel.text = "0";
	}
}
