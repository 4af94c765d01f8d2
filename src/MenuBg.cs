using UnityEngine;

/// <summary>
/// The menus' background.
/// </summary>
public class MenuBg : MonoBehaviour {

	public void Hide(){
		gameObject.SetActive(false);
	}
}
