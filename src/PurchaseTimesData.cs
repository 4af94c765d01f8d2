using UnityEngine;

/// <summary>
/// How many times each package and each gem pack was bought, as saved. Buying with money is the
/// store's, which is not in this code.
/// </summary>
public class PurchaseTimesData
{
	private static PurchaseTimesData instance = new PurchaseTimesData();

	public static PurchaseTimesData INSTANCE()
	{
		return instance;
	}

	public int GetPackagePurchaseTimes(int packageIndex)
	{
		return CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("PackagePurchaseTimes" + packageIndex), ""), 0);
	}

	public int GetGoldPurchaseTimes(int gemIndex)
	{
		return CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("GoldPurchaseTimes" + gemIndex), ""), 0);
	}
}
