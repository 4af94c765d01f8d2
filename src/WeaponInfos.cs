using UnityEngine;

/// <summary>
/// A weapon's info panel: equips the weapon shown.
/// </summary>
public class WeaponInfos : MonoBehaviour {

	public void SetEquip(string weaponName){
		PlayerPrefs.SetString(CommonTools.EncodeString("EquippedWeapon"), CommonTools.EncodeString(weaponName));
	}

	public void ResetEquip(string weaponName){
		SetEquip(weaponName);
	}
}
