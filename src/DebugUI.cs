using UnityEngine;

/// <summary>
/// The debug log.
/// </summary>
public class DebugUI
{
	public static void Log(string text)
	{
		Debug.Log(text);
	}
}
