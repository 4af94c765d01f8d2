/// <summary>
/// Offers to refresh the activities for gems.
/// </summary>
public class MessageBoxRefreshCoolDown : MessageBoxConfirm {

	public void Set(string text){
		contentLabel.text = text;
	}
}
