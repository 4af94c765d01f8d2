/*
 * Checks how NewPromotion picks what the WeaponMasterSales panel offers on main menu, weapon menu
 * and mission menu launches. It also covers the cooldowns between offers and the end actions of
 * the weapon-master and M60 sales. Top packages are indexes 16 to 19, and owning the four guns in
 * OwnTopPackageGuns leaves none of them to offer. Game.Start's save delegate writes saved state
 * before the game starts, so the launch on start sees it.
 */
using System;
using UnityEngine;
using Xunit;

public class NewPromotionTests
{
    private static WeaponMasterSales sales { get { return Menu.INSTANCE.mWeaponMasterSales; } }

    private static void OwnTopPackageGuns()
    {
        foreach (string gun in new[] { "M60", "AWP", "M249", "UTS15" }) ProfileGunData.GetGunData(gun).isOwned = true;
    }

    private static void MonthCardRuns()
    {
        // The end time is set ten days ahead and encoded as the game stores it, so the month card
        // counts as running.
        long end = NoticeDatas.GetApplicationMilliSecond(DateTime.Now.AddDays(10));
        PlayerPrefs.SetString(CommonTools.EncodeString("MonthCardEndTime"), CommonTools.EncodeString<long>(end));
    }

    [Fact]
    public void FirstMainMenuLaunchOffersPackage14AfterTheMonthCardThenATopPackage()
    {
        // With a running month card and package 1 bought, the first launch skips the month card
        // panel and offers package 14. Without package 1 it offers a top package instead.
        Game.Start(save: delegate ()
        {
            MonthCardRuns();
            Game.SavePurchases("Package", 1, 1);
        });
        Assert.False(Menu.INSTANCE.mMenuMonthCard.gameObject.activeSelf);
        Assert.True(sales.gameObject.activeSelf);
        Assert.Equal(14, sales.packageIndex);

        Game.Start(save: MonthCardRuns);
        Assert.InRange(sales.packageIndex, 16, 19);

        Game.Start(save: delegate ()
        {
            MonthCardRuns();
            // With every top package gun owned, no sales panel opens at all.
            OwnTopPackageGuns();
        });
        Assert.False(sales.gameObject.activeSelf);
    }

    [Fact]
    public void MainMenuSalesWaitOutTheirCooldownThenOfferATopPackage()
    {
        Game.Start();
        Menu.INSTANCE.mMenuMonthCard.Hide();
        // A launch right after hiding the month card is refused, and so is one at 290 seconds. At
        // 290 + 11 = 301 seconds it passes, so the cooldown ends between those two times.
        NewPromotion.LauchMainMenuSales();
        Assert.False(sales.gameObject.activeSelf);
        Runner.Wait(290f);
        NewPromotion.LauchMainMenuSales();
        Assert.False(sales.gameObject.activeSelf);
        Runner.Wait(11f);
        NewPromotion.LauchMainMenuSales();
        Assert.False(Menu.INSTANCE.mMenuMonthCard.gameObject.activeSelf);
        Assert.True(sales.gameObject.activeSelf);
        Assert.InRange(sales.packageIndex, 16, 19);
    }

    [Fact]
    public void WeaponMenuOffersATopPackageBeforePackage15()
    {
        Game.Start();
        Menu.INSTANCE.mMenuMonthCard.Hide();
        // The first weapon menu launch offers a top package, and a second launch right after is
        // refused.
        NewPromotion.LaunchWeaponMenuSales();
        Assert.InRange(sales.packageIndex, 16, 19);
        sales.Hide();
        NewPromotion.LaunchWeaponMenuSales();
        Assert.False(sales.gameObject.activeSelf);

        // Once every top package gun is owned and a little over a second has passed, the offer
        // falls back to package 15.
        OwnTopPackageGuns();
        Runner.Wait(1.1f);
        NewPromotion.LaunchWeaponMenuSales();
        Assert.True(sales.gameObject.activeSelf);
        Assert.Equal(15, sales.packageIndex);
    }

    /// <summary>A quarter of the rolls pass, so one of 200 tries passes unless the gate is shut.</summary>
    private static bool MissionMenuSalesLaunch()
    {
        // The loop stops at the first launch that passes; false means all 200 tries were refused.
        for (int i = 0; i < 200; i++)
        {
            if (NewPromotion.LaunchMissionMenuSales()) return true;
        }
        return false;
    }

    [Fact]
    public void MissionMenuSalesNeedProgressAndWaitOutTheirCooldown()
    {
        Game.Start();
        Menu.INSTANCE.mMenuMonthCard.Hide();
        Assert.False(MissionMenuSalesLaunch());

        // No launch passes before this saved stage index exists. With it, one passes, and a second
        // batch right after is refused by the cooldown.
        PlayerPrefs.SetString(CommonTools.EncodeString("StgIndex0" + CMissionName.MainLine), CommonTools.EncodeString<int>(7));
        Assert.True(MissionMenuSalesLaunch());
        Assert.True(sales.gameObject.activeSelf);
        Assert.False(MissionMenuSalesLaunch());

        // After 181 seconds, with all saved data wiped, currentBlock 1 alone is enough progress
        // for a launch again.
        Runner.Wait(181f);
        PlayerPrefs.DeleteAll();
        ProfileStgData.currentBlock = 1;
        Assert.True(MissionMenuSalesLaunch());
    }

    [Fact]
    public void WeaponMasterAndM60SalesRunTheirEndActionOnceTheyHide()
    {
        Game.Start();
        Menu.INSTANCE.mMenuMonthCard.Hide();
        int ended = 0;
        // The end action waits until the panel hides, here through BackClick.
        NewPromotion.ShowWeaponMasterSales(delegate () { ended++; });
        Assert.Equal(15, sales.packageIndex);
        Assert.Equal(0, ended);
        Game.Play("mWeaponMasterSales BackClick");
        Assert.Equal(1, ended);
        NewPromotion.ShowM60PackageSales(delegate () { ended++; });
        Assert.Equal(18, sales.packageIndex);
        // Although the M60 panel is hidden twice around a Show, its end action runs only once,
        // taking the count from 1 to 2.
        sales.Hide();
        sales.Show();
        sales.Hide();
        Assert.Equal(2, ended);

        // Once the offered guns are owned, both calls run their end actions at once, 2 + 2 = 4,
        // and no panel opens.
        ProfileGunData.GetGunData("Ghost").isOwned = true;
        ProfileGunData.GetGunData("M21").isOwned = true;
        ProfileGunData.GetGunData("M60").isOwned = true;
        NewPromotion.ShowWeaponMasterSales(delegate () { ended++; });
        NewPromotion.ShowM60PackageSales(delegate () { ended++; });
        Assert.Equal(4, ended);
        Assert.False(sales.gameObject.activeSelf);
    }
}
