/*
 * Walks a first start. The month card panel opens first; closing it, opening packages, backing out
 * of the sales panel and the shop, then pressing Escape are all checked through the text output of
 * Game.Play.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartOffersTheMonthCardThenPackagesThenExit()
    {
        Game.Start();
        Assert.True(Menu.INSTANCE.mMenuMonthCard.gameObject.activeSelf);
        string output = Game.Play("mMenuMonthCard BackClick", "mMain PackagesClick", "mWeaponMasterSales BackClick", "mShop BackClick", "key Escape");
        PackageData top = PackageDatas.alllist[Menu.INSTANCE.mWeaponMasterSales.packageIndex];
        // The sales label shows the offered package's name and price, and Escape ends with the
        // platform's exit request.
        Assert.Contains("Menu/mWeaponMasterSales/label: " + top.name + " " + top.price, output);
        Assert.Contains("Menu/mShop/cashPage: hidden", output);
        Assert.True(Menu.INSTANCE.mShop.packagePage.activeSelf);
        Assert.Contains("currentActivity.onClickRequest(EXIT)", output);
    }
}
