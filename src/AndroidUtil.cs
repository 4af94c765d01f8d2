using UnityEngine;

/// <summary>
/// The phone's side of the game.
/// </summary>
public class AndroidUtil
{
	/// <summary>
	/// The phone's activity; null where there is none.
	/// </summary>
	public static AndroidJavaObject acitivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
}
