/// <summary>
/// The daily weapon offer: the weapon weaponName at a discount.
/// </summary>
public class MenuDailyWeaponOffer : MenuAbs {
	public string weaponName;

	public void BuyWeaponEnd(){
		ProfileGunData.GetGunData(weaponName).isOwned = true;
		SaleControl.OnWeaponUpdate(weaponName, true);
		Hide();
	}
}
