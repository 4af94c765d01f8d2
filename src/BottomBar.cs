using UnityEngine;

/// <summary>
/// The bar at the bottom of the menus, one item a screen.
/// </summary>
public class BottomBar : MonoBehaviour {
	public BottomBarItem bMain;
	public BottomBarItem bFirstpage;
	public BottomBarItem bUpgradeWeapon;
	public BottomBarItem bArsenalWeapon;
}
