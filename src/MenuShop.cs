using UnityEngine;

/// <summary>
/// The shop, opened on one of its pages: packages, cash or gold.
/// </summary>
public class MenuShop : MenuAbs {
	public GameObject packagePage;
	public GameObject cashPage;
	public GameObject goldPage;

	public void ShowPackage(){
		ShowPage(packagePage);
	}

	public void ShowCash(){
		ShowPage(cashPage);
	}

	public void ShowGold(){
		ShowPage(goldPage);
	}

	private void ShowPage(GameObject page){
		Show();
		packagePage.SetActive(page == packagePage);
		cashPage.SetActive(page == cashPage);
		goldPage.SetActive(page == goldPage);
	}
}
