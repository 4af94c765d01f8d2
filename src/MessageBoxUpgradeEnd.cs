/// <summary>
/// Tells the level that a weapon's upgrade reached.
/// </summary>
public class MessageBoxUpgradeEnd : MessageBoxConfirm {

	public void Set(string gun, int level){
		contentLabel.text = gun + " " + level;
	}
}
