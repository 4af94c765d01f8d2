/// <summary>
/// Tells that a weapon's texture was unlocked.
/// </summary>
public class MessageBoxTextureUnlocked : MessageBoxConfirm {

	public void SetGun(string gun, int texture){
		gameObject.SetActive(true);
		SetText(gun, "" + texture);
	}
}
