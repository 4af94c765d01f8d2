using UnityEngine;

/// <summary>
/// Asks whether to leave the game, where the phone does not.
/// </summary>
public class AndroidExitBox : MonoBehaviour {
	public static AndroidExitBox INSTANCE = null;

	void Awake(){
		INSTANCE = this;
	}

	public static void Show(){
		INSTANCE.gameObject.SetActive(true);
	}

	public void OKClick(){
		Application.Quit();
	}

	public void CancelClick(){
		gameObject.SetActive(false);
	}
}
