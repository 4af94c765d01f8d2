/*
 * Shows a dialog with title, content and a relabelable button; OK reports to the shared
 * MessageBox, and closing reports as a cancel.
 */
using UnityEngine;

public class MessageBoxConfirmClose : MonoBehaviour {
	public UILabel titleLabel;
	public UILabel contentLabel;
	public UILabel buttonLabel;

	public void SetText(string title,string content)
    {
        // The two-argument form labels the button "OK".
        SetText(title, content, "OK");
    }

    public void SetText(string title, string content,string buttonText)
    {
        titleLabel.text = title;
        contentLabel.text = content;
        buttonLabel.text = buttonText;
    }
    public void OKClick()
    {
        MessageBox.INSTANCE.OKClick();
        AudioManager.INSTANCE.Play("UI/button1");
    }

    public void CloseClick()
    {
        // Closing counts as a cancel, not an OK.
        MessageBox.INSTANCE.CancelClick();
        AudioManager.INSTANCE.Play("UI/button1");
    }

}
