using UnityEngine;

/// <summary>
/// The screenshot that a share sends.
/// </summary>
public class CaptureImage : MonoBehaviour {
	public static CaptureImage INSTANCE = null;

	public string fileName = "share.png";

	void Awake(){
		INSTANCE = this;
	}
}
