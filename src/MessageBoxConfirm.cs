/*
 * Shows a confirm dialog with title and content labels; OK and Cancel hand the choice to the
 * shared MessageBox instance, then play the button sound.
 */
using UnityEngine;

public class MessageBoxConfirm : MonoBehaviour {
	public UILabel titleLabel;
	public UILabel contentLabel;

	public void SetText(string title,string content)
	{
		titleLabel.text = title;
		contentLabel.text = content;
    }
    
    public void OKClick()
    {
        MessageBox.INSTANCE.OKClick();
        AudioManager.INSTANCE.Play("UI/button1");
    }

    public void CancelClick()
    {
        MessageBox.INSTANCE.CancelClick();
        AudioManager.INSTANCE.Play("UI/button1");
    }
}
