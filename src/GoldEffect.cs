using UnityEngine;

/// <summary>
/// The flying coins after a payment: cash, gems (jewels) or silver, with their number.
/// </summary>
public class GoldEffect : MonoBehaviour {
	public UILabel cashEffect;
	public UILabel jewelEffect;
	public UILabel silverEffect;

	public void Show(int count){
		Play(cashEffect, count);
	}

	public void ShowJewel(int count){
		Play(jewelEffect, count);
	}

	public void ShowSilver(int count){
		Play(silverEffect, count);
	}

	private void Play(UILabel effect, int count){
		effect.gameObject.SetActive(true);
		effect.text = "" + count;
	}
}
