using UnityEngine;

/// <summary>
/// The analytics events; they are logged.
/// </summary>
public class RecordUtil
{
	public static void recordEvent(string eventName, string value = "")
	{
		Debug.Log("event " + eventName + " " + value);
	}
}
