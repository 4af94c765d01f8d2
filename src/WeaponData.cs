/// <summary>
/// A weapon of the arsenal.
/// </summary>
public class WeaponData {
	public string WEAPON_ID;
}
