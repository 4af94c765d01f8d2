/*
 * Builds a fixed catalogue of 24 purchasable packages and answers queries about it. LoadDatas
 * fills the shared static list alllist once, and GetAvailablePackages loads it on demand. When
 * PackageData.isChangePackages is set, GetAvailablePackages also applies ChangePackages before
 * filtering the entries through CheckAvailable. RandomTopPackage uses that filtered list to pick
 * one of packages 16 to 19 by weight. The index getters read alllist directly by position, so
 * LoadDatas or GetAvailablePackages must already have run.
 */
using System;
using System.Collections.Generic;

public class PackageDatas
{
	/// <summary>
	/// The three PK_ constants equal the packageIndex of the last three entries built in LoadDatas
	/// (21, 22 and 23), so they can be passed straight to the index-based getters below.
	/// </summary>
	public const int PK_JingYuManTang = 21;

	public const int PK_MengHuanJinLun = 22;

	/// <summary>
	/// Shared by every method here. Each entry's packageIndex equals its position in this list,
	/// because LoadDatas adds the packages in index order 0 to 23. The getters and ChangePackages
	/// rely on that match.
	/// </summary>
	public static List<PackageData> alllist = new List<PackageData>();

	public static PackageData festivalPackage;

	public const int PK_SiShen = 23;

	/// <summary>
	/// Builds the catalogue only while alllist is empty, so repeated calls do nothing once it is
	/// filled. Each package is configured first and then appended in packageIndex order, which
	/// keeps list position and packageIndex in step.
	/// </summary>
	public static void LoadDatas()
	{
		if (PackageDatas.alllist.Count <= 0)
		{
			PackageDatas.alllist.Clear();
			// Each rewardString is a list of entries separated by ';', and each entry holds a key
			// and a value separated by ','. For example, "gold,20" pairs gold with 20, while a
			// weapon entry such as "AK47,AK47" repeats the weapon name.
			PackageData packageData = new PackageData("AK47礼包");
			packageData.dataOnly = true;
			packageData.packageIndex = 0;
			packageData.price = 12f;
			packageData.originPrice = 24f;
			packageData.discount = "5";
			packageData.rewardString = "AK47,AK47;gold,20;silver,30;cash,6000";
			packageData.descript = "新人福利，限时抢购，低于五折，送稀有银币";
			packageData.isForceHide = false;
			packageData.dependOnWeaponNoBuy = true;
			packageData.gunType = "AK47";
			PackageData packageData2 = new PackageData("1角特惠");
			packageData2.packageIndex = 1;
			packageData2.price = 0.1f;
			packageData2.originPrice = 9f;
			packageData2.rewardString = "bloodbox,2;ammobox,2;inject,2;bullet,2";
			packageData2.descript = "仅需0.1元即可获得超值道具礼包，助你轻松过关";
			packageData2.isForceHide = false;
			PackageData packageData3 = new PackageData("MP5礼包");
			packageData3.packageIndex = 2;
			packageData3.price = 18f;
			packageData3.originPrice = 22f;
			packageData3.discount = "8";
			packageData3.rewardString = "MP5,MP5;cash,10000";
			packageData3.descript = "仅需18元即可获得厉害的武器，助你轻松过关";
			packageData3.dependOnWeaponNoBuy = true;
			packageData3.gunType = "MP5";
			PackageData packageData4 = new PackageData("M4礼包");
			packageData4.dataOnly = true;
			packageData4.packageIndex = 3;
			packageData4.price = 29f;
			packageData4.originPrice = 140f;
			packageData4.discount = "2";
			packageData4.rewardString = "M4,M4;gold,50;cash,20000;silver,100";
			packageData4.descript = "能力进阶，武器换新，优惠超50%，还有大量稀有银币";
			packageData4.dependOnWeaponNoBuy = true;
			packageData4.gunType = "M4";
			PackageData packageData5 = new PackageData("AUG礼包");
			packageData5.dataOnly = true;
			packageData5.packageIndex = 4;
			packageData5.price = 60f;
			packageData5.originPrice = 120f;
			packageData5.discount = "5";
			packageData5.rewardString = "AUG,AUG;gold,100;cash,80000";
			packageData5.descript = "高手必备，点射神器，五折出售";
			packageData5.dependOnWeaponNoBuy = true;
			packageData5.gunType = "AUG";
			PackageData packageData6 = new PackageData("M249礼包");
			packageData6.dataOnly = true;
			packageData6.packageIndex = 5;
			packageData6.price = 150f;
			packageData6.originPrice = 300f;
			packageData6.discount = "5";
			packageData6.rewardString = "M249,M249;gold,800;cash,100000";
			packageData6.descript = "绝版神器，横扫僵尸，势如破竹，通关必备，福利五折";
			packageData6.dependOnWeaponNoBuy = true;
			packageData6.gunType = "M249";
			PackageData packageData7 = new PackageData("AWP礼包");
			packageData7.packageIndex = 6;
			packageData7.price = 120f;
			packageData7.originPrice = 280f;
			packageData7.discount = "4_5";
			packageData7.rewardString = "AWP,AWP;silver,100";
			packageData7.descript = "狙击之王，非你莫属，银币在手，通关不愁";
			packageData7.dependOnWeaponNoBuy = true;
			packageData7.gunType = "AWP";
			PackageData packageData8 = new PackageData("宝箱礼包");
			packageData8.packageIndex = 7;
			packageData8.price = 29f;
			packageData8.originPrice = 90f;
			packageData8.discount = "3";
			packageData8.rewardString = "boxgold,3;boxsilver,5;boxcopper,11";
			packageData8.descript = "宝箱中有金币，钻石和武器贴花，每日限购两次";
			packageData8.multiBuy = true;
			packageData8.DayBuyCount = 2;
			PackageData packageData9 = new PackageData("道具礼包");
			packageData9.packageIndex = 8;
			packageData9.price = 19f;
			packageData9.originPrice = 35f;
			packageData9.discount = "5_5";
			packageData9.rewardString = "grenade,10;bloodbox,5;ammobox,5;inject,5;bullet,5";
			// Packages with index 8 and 14 both declare a dependency on index 1. ChangePackages
			// clears this flag on exactly these two when it hides index 1.
			packageData9.dependOnPackage = true;
			packageData9.dependedPackageIndex = 1;
			packageData9.descript = "道具促销，仅需19元，超强体验，物超所值";
			packageData9.multiBuy = true;
			PackageData packageData10 = new PackageData("端午礼包");
			packageData10.packageIndex = 9;
			packageData10.price = 29f;
			// Festival packages carry a start and end time, and their end time is set to the last
			// second (23:59:59) of the final day. They also set haveDuration, dependOnFestival and
			// a festivalName.
			packageData10.startTime = new DateTime(2027, 6, 7);
			packageData10.endTime = new DateTime(2027, 6, 11, 23, 59, 59);
			packageData10.originPrice = 50f;
			packageData10.rewardString = "zongzi,10;cash,10000;gold,100;silver,5";
			packageData10.dependOnFestival = true;
			packageData10.festivalName = "duanwu";
			packageData10.haveDuration = true;
			packageData10.descript = "端午礼包福利畅享!每个粽子内含道具，金币，宝石等物品哦!";
			packageData10.multiBuy = true;
			PackageData packageData11 = new PackageData("中秋礼包");
			packageData11.packageIndex = 10;
			packageData11.price = 29f;
			packageData11.startTime = new DateTime(2027, 9, 13);
			packageData11.endTime = new DateTime(2027, 9, 17, 23, 59, 59);
			packageData11.originPrice = 50f;
			packageData11.rewardString = "yuebing,10;cash,10000;gold,100;silver,5";
			packageData11.dependOnFestival = true;
			packageData11.festivalName = "zhongqiu";
			packageData11.haveDuration = true;
			packageData11.descript = "中秋礼包福利畅享!每个月饼内含道具，金币，宝石等物品哦!";
			packageData11.multiBuy = true;
			PackageData packageData12 = new PackageData("圣诞礼包");
			packageData12.packageIndex = 11;
			packageData12.price = 29f;
			packageData12.startTime = new DateTime(2026, 12, 20);
			packageData12.endTime = new DateTime(2026, 12, 27, 23, 59, 59);
			packageData12.originPrice = 50f;
			packageData12.rewardString = "socks,10;cash,10000;gold,100;silver,5";
			packageData12.dependOnFestival = true;
			packageData12.festivalName = "shengdan";
			packageData12.haveDuration = true;
			packageData12.descript = "圣诞礼包福利畅享!每个圣诞袜内含道具，金币，宝石等物品哦!";
			packageData12.multiBuy = true;
			PackageData packageData13 = new PackageData("春节礼包");
			packageData13.packageIndex = 12;
			packageData13.price = 29f;
			packageData13.startTime = new DateTime(2027, 2, 3);
			packageData13.endTime = new DateTime(2027, 2, 13, 23, 59, 59);
			packageData13.originPrice = 50f;
			packageData13.rewardString = "hongbao,10;cash,10000;gold,100;silver,5";
			packageData13.dependOnFestival = true;
			packageData13.festivalName = "chunjie";
			packageData13.haveDuration = true;
			packageData13.descript = "春节礼包福利畅享!每个红包内含道具，金币，宝石等物品哦!";
			packageData13.multiBuy = true;
			PackageData packageData14 = new PackageData("节日礼包");
			packageData14.packageIndex = 13;
			packageData14.price = 25f;
			packageData14.startTime = new DateTime(2026, 12, 30);
			packageData14.endTime = new DateTime(2027, 1, 4, 23, 59, 59);
			packageData14.originPrice = 45f;
			packageData14.rewardString = "boxsilver,1;boxcopper,20;cash,10000;gold,100;silver,5";
			packageData14.dependOnFestival = true;
			packageData14.festivalName = "qita";
			packageData14.haveDuration = true;
			packageData14.descript = "节日礼包福利畅享!每个宝箱内含道具，金币，宝石等物品哦!";
			packageData14.multiBuy = true;
			PackageData packageData15 = new PackageData("每日限购礼包");
			packageData15.dataOnly = true;
			packageData15.packageIndex = 14;
			// Paired with multiBuy, DayBuyCount records a per-day purchase count: 1 here and 2 on
			// the package with index 7. The code that enforces it is in PackageData, not in this
			// class.
			packageData15.DayBuyCount = 1;
			packageData15.price = 19f;
			packageData15.originPrice = 48f;
			packageData15.discount = "4";
			packageData15.dependOnPackage = true;
			packageData15.dependedPackageIndex = 1;
			packageData15.rewardString = "gold,260;silver,20;cash,6000;grenade,2;bullet,2;bloodbox,3";
			packageData15.descript = "金币宝石银币道具应有尽有，每日只可 购买一次";
			packageData15.multiBuy = true;
			PackageData packageData16 = new PackageData("武器大师礼包");
			packageData16.packageIndex = 15;
			packageData16.price = 29f;
			packageData16.originPrice = 65f;
			packageData16.discount = "4_5";
			packageData16.rewardString = "Ghost,Ghost;texture,Ghost;M21,M21;texture,M21;ammobox,5";
			packageData16.descript = "这是最帅的僵尸猎手才配拥有的武器!\n冲锋枪和狙击枪组合套，附赠绝版精美皮肤!";
			packageData16.dependOnWeaponNoBuy = true;
			// gunType can name several weapons separated by commas. Each name matches a weapon
			// entry in the same rewardString.
			packageData16.gunType = "Ghost,M21";
			PackageData packageData17 = new PackageData("顶级套装礼包");
			packageData17.packageIndex = 16;
			packageData17.price = 160f;
			packageData17.originPrice = 540f;
			packageData17.discount = "3";
			packageData17.rewardString = "M60,M60;AWP,AWP;cash,100000;silver,300";
			packageData17.descript = "顶级土豪必备，击败一切僵尸!";
			packageData17.dependOnWeaponNoBuy = true;
			packageData17.gunType = "M60,AWP";
			PackageData packageData18 = new PackageData("超值礼包");
			packageData18.packageIndex = 17;
			packageData18.price = 28f;
			packageData18.originPrice = 80f;
			packageData18.discount = "3_5";
			packageData18.rewardString = "M249,M249;cash,10000";
			packageData18.descript = "高级武器低价出售，超值！超值！";
			packageData18.dependOnWeaponNoBuy = true;
			packageData18.gunType = "M249";
			PackageData packageData19 = new PackageData("超神礼包");
			packageData19.packageIndex = 18;
			packageData19.price = 30f;
			packageData19.originPrice = 90f;
			packageData19.discount = "3";
			packageData19.rewardString = "M60,M60;cash,10000";
			packageData19.descript = "God Like! 拥有她，即刻超神！";
			packageData19.dependOnWeaponNoBuy = true;
			packageData19.gunType = "M60";
			PackageData packageData20 = new PackageData("暴走礼包");
			packageData20.packageIndex = 19;
			packageData20.price = 30f;
			packageData20.originPrice = 85f;
			packageData20.discount = "3_5";
			packageData20.rewardString = "UTS15,UTS15;cash,10000";
			packageData20.descript = "最强大的喷子，用口水也能消灭僵尸";
			packageData20.dependOnWeaponNoBuy = true;
			packageData20.gunType = "UTS15";
			PackageData packageData21 = new PackageData("P99礼包");
			packageData21.packageIndex = 20;
			packageData21.price = 30f;
			packageData21.originPrice = 85f;
			packageData21.discount = "3_5";
			packageData21.rewardString = "P99,P99;cash,10000";
			packageData21.descript = "打僵尸，我只要一枪，完美射击！";
			packageData21.dependOnWeaponNoBuy = true;
			packageData21.gunType = "P99";
			PackageData packageData22 = new PackageData("金玉满堂礼包");
			packageData22.dataOnly = true;
			packageData22.packageIndex = 21;
			packageData22.price = 68f;
			packageData22.rewardString = "Dragon,Dragon;texture,Dragon;boxgold,3;bullet,10;gold,100;cash,30000";
			packageData22.descript = "神龙附体\n专克尸王\n武器加赠典藏黄金版贴花\n新品特卖，限时三折";
			packageData22.dependOnWeaponNoBuy = true;
			packageData22.gunType = "Dragon";
			PackageData packageData23 = new PackageData("梦幻金轮礼包");
			packageData23.dataOnly = true;
			packageData23.packageIndex = 22;
			packageData23.price = 98f;
			packageData23.rewardString = "Cakra,Cakra;texture,Cakra;gold,200;cash,10000;boxgold,3;ammobox,5";
			packageData23.descript = "精金锻造，灵石充能  金轮现世，群尸俯首  武器加赠魔能特效贴花";
			packageData23.dependOnWeaponNoBuy = true;
			packageData23.gunType = "Cakra";
			PackageData packageData24 = new PackageData("死神礼包");
			packageData24.dataOnly = true;
			packageData24.packageIndex = 23;
			packageData24.price = 98f;
			packageData24.rewardString = "Death,Death;texture,Death;cash,10000;boxgold,3;ammobox,10";
			packageData24.descript = "沾有死神气息的强力武器，礼包附赠绝版熔岩特效皮肤，限时五折";
			packageData24.dependOnWeaponNoBuy = true;
			packageData24.gunType = "Death";
			// The order of these Add calls fixes each package's list position. Reordering them
			// would break the packageIndex-equals-position match that every index lookup depends
			// on.
			PackageDatas.alllist.Add(packageData);
			PackageDatas.alllist.Add(packageData2);
			PackageDatas.alllist.Add(packageData3);
			PackageDatas.alllist.Add(packageData4);
			PackageDatas.alllist.Add(packageData5);
			PackageDatas.alllist.Add(packageData6);
			PackageDatas.alllist.Add(packageData7);
			PackageDatas.alllist.Add(packageData8);
			PackageDatas.alllist.Add(packageData9);
			PackageDatas.alllist.Add(packageData10);
			PackageDatas.alllist.Add(packageData11);
			PackageDatas.alllist.Add(packageData12);
			PackageDatas.alllist.Add(packageData13);
			PackageDatas.alllist.Add(packageData14);
			PackageDatas.alllist.Add(packageData15);
			PackageDatas.alllist.Add(packageData16);
			PackageDatas.alllist.Add(packageData17);
			PackageDatas.alllist.Add(packageData18);
			PackageDatas.alllist.Add(packageData19);
			PackageDatas.alllist.Add(packageData20);
			PackageDatas.alllist.Add(packageData21);
			PackageDatas.alllist.Add(packageData22);
			PackageDatas.alllist.Add(packageData23);
			PackageDatas.alllist.Add(packageData24);
		}
	}

	/// <summary>
	/// Returns -1 when none of packages 16 to 19 passes CheckAvailable; otherwise it returns one of
	/// 16, 17, 18 or 19 chosen by a weighted roll.
	/// </summary>
	public static int RandomTopPackage()
	{
		bool haveTopPackage = false;
		// Slots 0 to 3 belong to packages 16, 17, 18 and 19. A package that is not available
		// leaves its weight at 0, so its range of rolls is empty. For example, with third-party
		// pay and only 17 and 18 available, the total is 45: rolls 26 to 45 give 17 and rolls 1 to
		// 25 give 18.
		int[] weights = new int[4];
		List<PackageData> availablePackages = PackageDatas.GetAvailablePackages();
		foreach (PackageData data in availablePackages)
		{
			if (data.packageIndex == 16)
			{
				haveTopPackage = true;
				weights[0] = 40;
			}
			else if (data.packageIndex == 17)
			{
				haveTopPackage = true;
				weights[1] = 20;
			}
			else if (data.packageIndex == 18)
			{
				haveTopPackage = true;
				weights[2] = 25;
			}
			else if (data.packageIndex == 19)
			{
				haveTopPackage = true;
				weights[3] = 15;
			}
		}
		// The -1 result tells the caller that no top package is on offer.
		if (!haveTopPackage)
		{
			return -1;
		}
		int totalWeight = weights[0] + weights[1] + weights[2] + weights[3];
		// The roll runs from 1 to totalWeight inclusive, because Range with int arguments excludes
		// the upper bound.
		int roll = UnityEngine.Random.Range(1, totalWeight + 1);
		int result = 18;
		// Slots are cut from the top: 19 takes the highest values, then 17, then 18, then 16. With
		// all four available, totalWeight is 100: 86-100 gives 19, 66-85 gives 17, 41-65 gives 18
		// and 1-40 gives 16. Without third-party pay there is no branch for 16, so its share falls
		// to 18 and 1-65 gives 18.
		if (ChinaConfigure.HaveThirdPartPay)
		{
			if (roll > totalWeight - weights[3])
			{
				result = 19;
			}
			else if (roll > totalWeight - weights[3] - weights[1])
			{
				result = 17;
			}
			else if (roll > totalWeight - weights[3] - weights[1] - weights[2])
			{
				result = 18;
			}
			else
			{
				result = 16;
			}
		}
		else if (roll > totalWeight - weights[3])
		{
			result = 19;
		}
		else if (roll > totalWeight - weights[3] - weights[1])
		{
			result = 17;
		}
		else
		{
			result = 18;
		}
		return result;
	}

	/// <summary>
	/// These three getters index alllist directly, with no bounds check and without loading. An
	/// empty list or an index outside 0 to 23 throws ArgumentOutOfRangeException.
	/// </summary>
	public static bool GetPackageMultipay(int index)
	{
		return PackageDatas.alllist[index].multiBuy;
	}

	public static string GetPackageReward(int index)
	{
		return PackageDatas.alllist[index].rewardString;
	}

	public static float GetPackagePrice(int index)
	{
		return PackageDatas.alllist[index].price;
	}

	/// <summary>
	/// Mutates the shared PackageData objects in alllist rather than copies, so the changes persist
	/// for every later caller. Running it twice leaves the same result, because it only sets flags
	/// to fixed values.
	/// </summary>
	public static void ChangePackages()
	{
		// Only packageIndex 1 is in the set to be force-hidden.
		List<int> hiddenIndexes = new List<int>(new int[]
		{
			1
		});
		foreach (PackageData data in PackageDatas.alllist)
		{
			if (hiddenIndexes.Contains(data.packageIndex))
			{
				data.isForceHide = true;
			}
			// Packages 8 and 14 are the two whose dependedPackageIndex is 1. Clearing
			// dependOnPackage keeps their dependency from pointing at the package that was just
			// hidden.
			if (data.packageIndex == 8 || data.packageIndex == 14)
			{
				data.dependOnPackage = false;
			}
		}
	}

	/// <summary>
	/// Returns a new list on every call, holding the alllist entries that pass CheckAvailable in
	/// catalogue order. Editing the returned list does not change alllist, but the PackageData
	/// objects in it are shared with alllist.
	/// </summary>
	public static List<PackageData> GetAvailablePackages()
	{
		// This lazy load lets callers skip LoadDatas when they only go through this method.
		if (PackageDatas.alllist.Count <= 0)
		{
			PackageDatas.LoadDatas();
		}
		// ChangePackages runs again on each call for as long as the flag stays set. It must run
		// before the filter, because the flags it changes are set before CheckAvailable is
		// evaluated.
		if (PackageData.isChangePackages)
		{
			PackageDatas.ChangePackages();
		}
		List<PackageData> availablePackages = new List<PackageData>();
		foreach (PackageData data in PackageDatas.alllist)
		{
			if (data.CheckAvailable())
			{
				availablePackages.Add(data);
			}
		}
		return availablePackages;
	}
}
