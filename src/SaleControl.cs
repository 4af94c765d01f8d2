/*
 * Runs one timed weapon-or-gem sale at a time across four blocks and counts daily purchases per
 * SKU in PlayerPrefs. Per-block data sits in parallel static arrays indexed 0 to 3. GenerateSale
 * builds a candidate sale for a block from its show status, weapon ownership and gem purchase
 * history. SetSale makes that sale current, marks the block and saves it through
 * Profile.SetSaleData. OnWeaponUpdate ends a weapon sale once its weapon is owned.
 */
using System;
using UnityEngine;

public class SaleControl
{
    public const int SALE_NUM = 4;

    public static string[] weapons = new string[] { "AK47", "M4", "AUG", "M249" };

    public static int[] saleGemIndex = new int[] { 0, 2, 3, 6 };
    public static int[] salePackageIndex = new int[] { 0, 3, 4, 5 };

    /// <summary>
    /// Sale durations in seconds per block: 86400 (one day) for block 0 and 172800 (two days) for
    /// the others.
    /// </summary>
    public static int[] lastTime = new int[] { 24 * 3600, 2 * 24 * 3600, 2 * 24 * 3600, 2 * 24 * 3600 };

    public static SaleData current;

    /// <summary>
    /// Per block, 0 means no sale shown yet, 1 a weapon sale shown and 2 a gem sale shown.
    /// GenerateSale returns null once a block reaches 2.
    /// </summary>
    public static int[] saleShowStatus = new int[] { 0, 0, 0, 0 };

    public static int[] ShowPackageSaleIndex = new int[] { 5, 1, 1, 1 };

    public static DateTime packageStartTime = DateTime.Now;

    public static int DebugIndex = 0;

    public static int DayBuyCount(int skuIndex)
    {
        string loadBuyTime = CommonTools.DecodeString(PlayerPrefs.GetString(CommonTools.EncodeString("LastOnceBuy" + skuIndex), ""));
        int storedBuyCount = CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("DayBuy_NUM" + skuIndex), ""), 0);
        long lastBuyTime = 0L;
        // A missing or unparsable time is logged, stored back as 0 and used as 0 in the day
        // comparison below.
        try
        {
            lastBuyTime = long.Parse(loadBuyTime);
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
            PlayerPrefs.SetString(CommonTools.EncodeString("LastOnceBuy" + skuIndex), CommonTools.EncodeString("0"));
        }
        int dayDiff = Mathf.Abs(NoticeDatas.DayCount(NoticeDatas.ApplicationNowTime) - NoticeDatas.DayCount(lastBuyTime));
        // Any day other than the stored purchase day clears the count. For example, 2 buys
        // yesterday give dayDiff 1, so 0 is stored and returned.
        if (dayDiff != 0)
        {
            PlayerPrefs.SetString(CommonTools.EncodeString("DayBuy_NUM" + skuIndex), CommonTools.EncodeString("0"));
            return 0;
        }
        return storedBuyCount;
    }

    public static void BuyDayOnceBuy(int skuIndex)
    {
        PlayerPrefs.SetString(CommonTools.EncodeString("LastOnceBuy" + skuIndex), CommonTools.EncodeString("" + NoticeDatas.GetApplicationMilliSecond(NoticeDatas.ApplicationNowTime)));
        // The count is incremented with no day check, so it relies on DayBuyCount having run first
        // on a new day. Without that, yesterday's count of 2 would become 3.
        int storedBuyCount = CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("DayBuy_NUM" + skuIndex), ""), 0);
        PlayerPrefs.SetString(CommonTools.EncodeString("DayBuy_NUM" + skuIndex), CommonTools.EncodeString<int>(storedBuyCount + 1));
    }

    public static void SetSale(SaleData data)
    {

        current = data;
        if (data != null)
        {
            //0=weapon;1=gem
            saleShowStatus[data.saleIndex] = data.saleType == 0 ? 1 : 2;
            try
            {
                // startTime is written from ApplicationNowTime.ToString() and parsed back here. If
                // parsing fails, the error is logged and packageStartTime keeps its last value.
                packageStartTime = DateTime.Parse(current.startTime);
            }
            catch (Exception e)
            {
                Debug.LogError("Time");
            }
        }
        // Runs for null too, so clearing a sale is saved the same way as setting one.
        Profile.SetSaleData();
    }

    public static bool IsGemOnSale(int gemIndex)
    {
        if (current != null && current.saleType == 1)
        {
            return saleGemIndex[current.saleIndex] == gemIndex;
        }
        return false;
    }

    public static void DebugWeapon(int index)
    {
        saleShowStatus[index] = 0;
        SetSale(GenerateSale(index));
    }

    public static void DebugGem(int index)
    {
        saleShowStatus[index] = 1;
        SetSale(GenerateSale(index));
    }

    public static void DebugFinishCurrent()
    {
        current = null;
        SetSale(null);
    }

    public static void OnWeaponUpdate(string name, bool isOwn)
    {
        if (current != null && current.saleType == 0)
            if (isOwn && weapons[current.saleIndex].Equals(name))
            {
                SetSale(null);
            }
    }


    public static SaleData GenerateSale(int blockIndex, bool haveWeapon = true)
    {
        // Out-of-range blocks are clamped. For example, 7 becomes 3, which maps to M249, gem index
        // 6, package 5 and a two-day duration.
        blockIndex = Mathf.Clamp(blockIndex, 0, 3);

        SaleData result = null;
        if (saleShowStatus[blockIndex] == 0)
        {
            // With status 0, an unowned weapon gets a weapon sale, and an owned one gets a gem
            // sale only if that gem pack was never bought. When haveWeapon is false, nothing is
            // offered.
            if (haveWeapon)
            {
                if (ProfileGunData.GetGunData(weapons[blockIndex]).isOwned)
                {
                    if (PurchaseTimesData.INSTANCE().GetGoldPurchaseTimes(saleGemIndex[blockIndex]) == 0)
                    {
                        result = new SaleData();
                        result.startTime = NoticeDatas.ApplicationNowTime.ToString();
                        result.saleIndex = blockIndex;
                        result.duration = lastTime[blockIndex];
                        result.saleType = 1;
                    }
                }
                else
                {
                    result = new SaleData();
                    result.startTime = NoticeDatas.ApplicationNowTime.ToString();
                    result.saleIndex = blockIndex;
                    result.duration = lastTime[blockIndex];
                    result.saleType = 0;
                }
            }
        }
        else if (saleShowStatus[blockIndex] == 1)
        {
            if (PurchaseTimesData.INSTANCE().GetGoldPurchaseTimes(saleGemIndex[blockIndex]) == 0)
            {
                result = new SaleData();
                result.startTime = NoticeDatas.ApplicationNowTime.ToString();
                result.saleIndex = blockIndex;
                result.duration = lastTime[blockIndex];
                result.saleType = 1;
            }
        }

        // Without third-party pay, any sale priced above 30 is dropped.
        if (!ChinaConfigure.HaveThirdPartPay)
        {
            if (result != null)
            {
                if (result.saleType == 0)
                {
                    PackageData pData = PackageDatas.alllist[salePackageIndex[result.saleIndex]];
                    if (pData.price > 30)
                    {
                        result = null;
                    }
                }
                else
                {
                    CurrencyData cData = CurrencyDatas.gemist[saleGemIndex[result.saleIndex]];
                    if (cData.price > 30)
                    {
                        result = null;
                    }
                }
            }
        }
        return result;
    }
}
