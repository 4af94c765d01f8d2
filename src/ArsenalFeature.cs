using UnityEngine;

/// <summary>
/// The arsenal's featured weapon; weaponData is set by whoever shows it.
/// </summary>
public class ArsenalFeature : MonoBehaviour {
	public WeaponData weaponData;

	public void BuyFeatureWeaponEnd(){
		ProfileGunData.GetGunData(weaponData.WEAPON_ID).isOwned = true;
		SaleControl.OnWeaponUpdate(weaponData.WEAPON_ID, true);
	}
}
