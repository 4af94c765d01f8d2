/// <summary>
/// Tells which assets are downloaded.
/// </summary>
public class MessageBoxDownloadAssets : MessageBoxConfirm {

	public void ResetState(string assets){
		contentLabel.text = assets;
	}
}
