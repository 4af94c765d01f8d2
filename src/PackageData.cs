using System;

/// <summary>
/// One package of the catalogue (see PackageDatas.LoadDatas). CheckAvailable tells whether it may
/// be offered now, apart from its time window, which IsTimeValid tells.
/// </summary>
public class PackageData
{
	/// <summary>
	/// When set, GetAvailablePackages applies ChangePackages on every call.
	/// </summary>
	public static bool isChangePackages = false;

	public string name;
	public int packageIndex;
	public bool dataOnly;
	public float price;
	public float originPrice;
	public string discount;
	public string rewardString;
	public string descript;
	public bool isForceHide;
	public bool dependOnWeaponNoBuy;
	public string gunType;
	public bool multiBuy;
	public int DayBuyCount;
	public bool dependOnPackage;
	public int dependedPackageIndex;
	public bool dependOnFestival;
	public string festivalName;
	public bool haveDuration;
	public DateTime startTime;
	public DateTime endTime;

	public PackageData(string name)
	{
		this.name = name;
	}

	/// <summary>
	/// False when forced hidden; when it depends on weapons and every weapon of gunType is owned;
	/// when it is bought once only and was bought; when today's purchases reached DayBuyCount; when
	/// it depends on a package that was never bought.
	/// </summary>
	public bool CheckAvailable()
	{
		if (isForceHide)
		{
			return false;
		}
		if (dependOnWeaponNoBuy && Array.TrueForAll(gunType.Split(','), gun => ProfileGunData.GetGunData(gun).isOwned))
		{
			return false;
		}
		if (!multiBuy && PurchaseTimesData.INSTANCE().GetPackagePurchaseTimes(packageIndex) > 0)
		{
			return false;
		}
		if (DayBuyCount > 0 && SaleControl.DayBuyCount(packageIndex) >= DayBuyCount)
		{
			return false;
		}
		return !dependOnPackage || PurchaseTimesData.INSTANCE().GetPackagePurchaseTimes(dependedPackageIndex) > 0;
	}

	/// <summary>
	/// True without a duration, else while the application's time lies within startTime..endTime.
	/// </summary>
	public bool IsTimeValid()
	{
		DateTime now = NoticeDatas.ApplicationNowTime;
		return !haveDuration || (now >= startTime && now <= endTime);
	}
}
