using UnityEngine;

/// <summary>
/// The mission screen: starts the battle, which is a scene of its own, not in this code.
/// </summary>
public class MenuMission : MenuAbs {
	public UILabel label;

	public void StartGame(){
		Application.LoadLevel("Battle");
	}

	public void UpgradeGunEnd(string gun, int level){
		label.text = gun + " " + level;
	}
}
