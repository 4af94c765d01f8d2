using UnityEngine;

/// <summary>
/// A short message that hides itself after some seconds.
/// </summary>
public class Toast : MonoBehaviour {
	public static Toast INSTANCE = null;

	public UILabel label;
	private float hideTime;

	void Awake(){
		INSTANCE = this;
	}

	public static void Show(string text, float seconds){
		INSTANCE.gameObject.SetActive(true);
		INSTANCE.label.text = text;
		INSTANCE.hideTime = Time.realtimeSinceStartup + seconds;
	}

	void Update(){
		if(Time.realtimeSinceStartup >= hideTime){
			gameObject.SetActive(false);
		}
	}
}
