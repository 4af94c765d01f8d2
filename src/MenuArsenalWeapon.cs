/// <summary>
/// The arsenal's weapon screen: buys the weapon weaponName.
/// </summary>
public class MenuArsenalWeapon : MenuAbs {
	public string weaponName;
	public WeaponInfos weaponInfos;

	public void BuyWeaponEnd(){
		ProfileGunData.GetGunData(weaponName).isOwned = true;
		SaleControl.OnWeaponUpdate(weaponName, true);
	}
}
