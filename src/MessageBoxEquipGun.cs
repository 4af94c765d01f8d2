using UnityEngine;

/// <summary>
/// Asks to equip the weapon weaponName, which it shows.
/// </summary>
public class MessageBoxEquipGun : MessageBoxConfirm {
	public string weaponName;
	public GameObject weapons;

	public void HideWeapons(){
		weapons.SetActive(false);
	}
}
