using UnityEngine;

/// <summary>
/// Covers the screen while a request is under way.
/// </summary>
public class FullScreenLoading : MonoBehaviour {
	public static FullScreenLoading INSTANCE = null;

	void Awake(){
		INSTANCE = this;
	}

	public static void Show(){
		INSTANCE.gameObject.SetActive(true);
	}

	public static void Hide(){
		INSTANCE.gameObject.SetActive(false);
	}
}
