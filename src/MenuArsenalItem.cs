using UnityEngine;

/// <summary>
/// The arsenal's item screen, tag 101: buys and equips the item itemName and shows how many of it
/// the player has.
/// </summary>
public class MenuArsenalItem : MenuAbs {
	public const int MTag = 101;

	public string itemName;
	public UILabel countLabel;

	override public int TAG{
		get{return MTag;}
	}

	public void BuyItemEnd(){
		PlayerPrefs.SetString(CommonTools.EncodeString("ItemCount" + itemName), CommonTools.EncodeString<int>(GetCount() + 1));
	}

	public void EquipItemEnd(){
		PlayerPrefs.SetString(CommonTools.EncodeString("EquippedItem"), CommonTools.EncodeString(itemName));
	}

	public void ResetInfo(){
		countLabel.text = "" + GetCount();
	}

	private int GetCount(){
		return CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("ItemCount" + itemName), ""), 0);
	}
}
