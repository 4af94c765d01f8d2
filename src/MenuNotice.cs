using UnityEngine;

/// <summary>
/// The notice screen, opened on the page that chooseShow names.
/// </summary>
public class MenuNotice : MenuAbs {
	public static NoticeType chooseShow = NoticeType.GAME_STATUS;

	public GameObject gameStatusPage;
	public GameObject complainPage;

	override public void Show(){
		base.Show();
		gameStatusPage.SetActive(chooseShow == NoticeType.GAME_STATUS);
		complainPage.SetActive(chooseShow == NoticeType.COMPLAIN);
	}
}
