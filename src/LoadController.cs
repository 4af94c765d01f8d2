using UnityEngine;

/// <summary>
/// Counts the loads under way; its loading object shows while there is one.
/// </summary>
public class LoadController : MonoBehaviour {
	public GameObject loading;
	private int loaderCount = 0;

	public void AddLoader(){
		loaderCount++;
		loading.SetActive(loaderCount > 0);
	}

	public void RemoveLoader(){
		loaderCount--;
		loading.SetActive(loaderCount > 0);
	}
}
