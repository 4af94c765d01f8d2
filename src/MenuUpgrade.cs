/// <summary>
/// The upgrade screen of the weapon weaponName: picks its texture.
/// </summary>
public class MenuUpgrade : MenuAbs {
	public string weaponName;
	public WeaponInfos weaponInfos;

	public void TextureClick(int texture){
		ProfileGunData.GetGunData(weaponName).texture = texture;
	}
}
