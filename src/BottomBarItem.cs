using UnityEngine;

/// <summary>
/// One screen's part of the bottom bar, with its equip button.
/// </summary>
public class BottomBarItem : MonoBehaviour {
	public GameObject btnEquip;

	public void Show(){
		gameObject.SetActive(true);
	}

	public void Hide(){
		gameObject.SetActive(false);
	}

	/// <summary>
	/// The weapon shown is now equipped: no equip button.
	/// </summary>
	public void ResetEquip(){
		btnEquip.SetActive(false);
	}
}
