using System;

/// <summary>
/// The package pop-up: shows the name and price of package packageIndex. hideEndAction runs once,
/// when it hides.
/// </summary>
public class WeaponMasterSales : MenuAbs {
	public static Action hideEndAction;

	public int packageIndex;
	public UILabel label;

	override public void Show(){
		base.Show();
		PackageDatas.LoadDatas();
		PackageData data = PackageDatas.alllist[packageIndex];
		label.text = data.name + " " + data.price;
	}

	override public void Hide(){
		base.Hide();
		Action endAction = hideEndAction;
		hideEndAction = null;
		if(endAction != null){
			endAction();
		}
	}
}
