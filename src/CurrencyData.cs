/// <summary>
/// A gem pack of the shop.
/// </summary>
public class CurrencyData
{
	public float price;
}
