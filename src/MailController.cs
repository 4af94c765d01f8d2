using UnityEngine;

/// <summary>
/// Writes to us from the player's mail program.
/// </summary>
public class MailController
{
	public static void SendMail()
	{
		Application.OpenURL("mailto:?subject=Feedback");
	}
}
