/// <summary>
/// Asks to equip the item itemName.
/// </summary>
public class MessageBoxEquipItem : MessageBoxConfirm {
	public string itemName;
}
