/// <summary>
/// A time-limited sale (see SaleControl): saleType 0 sells a weapon, 1 gems.
/// </summary>
public class SaleData
{
	public string startTime;
	public int saleIndex;
	public int saleType;
	/// <summary>
	/// In seconds.
	/// </summary>
	public int duration;
}
