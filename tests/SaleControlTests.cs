/*
 * Checks SaleControl. The tests cover what GenerateSale returns for a sale index given show
 * status, gun ownership, purchases and third-party pay, when gem and weapon sales are on and when
 * a weapon update ends them, and the daily once-buy count, which starts again on a new day or on
 * an unreadable stored time.
 */
using System;
using UnityEngine;
using Xunit;

public class SaleControlTests
{
    [Fact]
    public void GenerateSaleFollowsTheStatusAndOwnership()
    {
        Game.Start();
        // Sale 7 is expected to give saleIndex 3 and type 0, with a two-day duration of 2 × 24 ×
        // 3600 = 172800 seconds.
        SaleData sale = SaleControl.GenerateSale(7);
        Assert.Equal(3, sale.saleIndex);
        Assert.Equal(0, sale.saleType);
        Assert.Equal(2 * 24 * 3600, sale.duration);
        Assert.Null(SaleControl.GenerateSale(0, false));

        // Owning AK47 turns sale 0 into type 1, and once Gold purchase 0 is saved, sale 0 gives
        // null.
        ProfileGunData.GetGunData("AK47").isOwned = true;
        Assert.Equal(1, SaleControl.GenerateSale(0).saleType);
        Game.SavePurchases("Gold", 0, 1);
        Assert.Null(SaleControl.GenerateSale(0));

        // Each SetSale raises that sale's show status, to 1 after the first and 2 after the
        // second. Status and current sale survive Profile.Load, and at status 2 no further sale is
        // generated.
        SaleControl.SetSale(SaleControl.GenerateSale(1));
        Assert.Equal(1, SaleControl.saleShowStatus[1]);
        Assert.Equal(1, SaleControl.GenerateSale(1).saleType);
        SaleControl.SetSale(SaleControl.GenerateSale(1));
        Profile.Load();
        Assert.Equal(2, SaleControl.saleShowStatus[1]);
        Assert.Equal(1, SaleControl.current.saleType);
        Assert.Equal(1, SaleControl.current.saleIndex);
        Assert.Null(SaleControl.GenerateSale(1));
    }

    [Fact]
    public void WithoutThirdPartyPaySalesOver30AreDropped()
    {
        Game.Start();
        // Without third-party pay, sale 2 gives null and sale 1 does not, at show status 0 and at
        // show status 1.
        ChinaConfigure.HaveThirdPartPay = false;
        Assert.NotNull(SaleControl.GenerateSale(1));
        Assert.Null(SaleControl.GenerateSale(2));
        SaleControl.saleShowStatus[1] = 1;
        SaleControl.saleShowStatus[2] = 1;
        Assert.NotNull(SaleControl.GenerateSale(1));
        Assert.Null(SaleControl.GenerateSale(2));
    }

    [Fact]
    public void GemSalesMatchTheirBlocksGemAndWeaponSalesEndOnceOwned()
    {
        Game.Start();
        // After DebugGem(2), IsGemOnSale is true for 3 and false for 2. An AUG update leaves the
        // current sale in place.
        SaleControl.DebugGem(2);
        Assert.True(SaleControl.IsGemOnSale(3));
        Assert.False(SaleControl.IsGemOnSale(2));
        SaleControl.OnWeaponUpdate("AUG", true);
        Assert.NotNull(SaleControl.current);

        // After DebugWeapon(1), the sale survives an AK47 update and an unowned M4 update. It ends
        // only when M4 is reported owned.
        SaleControl.DebugWeapon(1);
        Assert.False(SaleControl.IsGemOnSale(2));
        SaleControl.OnWeaponUpdate("AK47", true);
        SaleControl.OnWeaponUpdate("M4", false);
        Assert.NotNull(SaleControl.current);
        SaleControl.OnWeaponUpdate("M4", true);
        Assert.Null(SaleControl.current);
    }

    [Fact]
    public void DayBuyCountStartsAgainOnANewDay()
    {
        Game.Start();
        SaleControl.BuyDayOnceBuy(14);
        SaleControl.BuyDayOnceBuy(14);
        Assert.Equal(2, SaleControl.DayBuyCount(14));

        // Yesterday's encoded time under LastOnceBuy14 makes the count read 0, and the next buy
        // counts from 1.
        long yesterday = NoticeDatas.GetApplicationMilliSecond(DateTime.Now.AddDays(-1));
        PlayerPrefs.SetString(CommonTools.EncodeString("LastOnceBuy14"), CommonTools.EncodeString<long>(yesterday));
        Assert.Equal(0, SaleControl.DayBuyCount(14));
        SaleControl.BuyDayOnceBuy(14);
        Assert.Equal(1, SaleControl.DayBuyCount(14));

        // A stored value that is not an encoded time also reads as 0.
        PlayerPrefs.SetString(CommonTools.EncodeString("LastOnceBuy14"), CommonTools.EncodeString("corrupt"));
        Assert.Equal(0, SaleControl.DayBuyCount(14));
    }
}
