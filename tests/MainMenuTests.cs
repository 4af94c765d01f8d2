/*
 * Loads the menu scene with Game.Start, which begins from a fresh save and cleared static state,
 * so the tests do not depend on one another. They then drive it with Game.Play commands and direct
 * calls, and check what the main menu shows and opens: the fade-in and the first dialog, the
 * package buttons for owned guns, where each button leads, and how Escape is routed. Output is
 * matched as the stubs print it, "path: text".
 */
using System;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    /// <summary>
    /// Read again at each use rather than cached, so it follows whichever Menu the latest
    /// Scene.Load set up.
    /// </summary>
    private static Menu menu { get { return Menu.INSTANCE; } }

    [Fact]
    public void ShowFadesInThenOpensTheDailyRewardOnceADayElseTheSales()
    {
        Game.Start(serverUp: true);
        Assert.True(Menu.isTouchable);
        Assert.Equal(1f, menu.mMain.panelTweener.alpha);
        Assert.True(menu.mDailyReward.gameObject.activeSelf);
        Assert.False(menu.mMenuMonthCard.gameObject.activeSelf);

        // A second load on the same save, with no day passing, expects the month card in place of
        // the daily reward.
        Scene.Load();
        Runner.Wait(1f);
        Assert.False(menu.mDailyReward.gameObject.activeSelf);
        Assert.True(menu.mMenuMonthCard.gameObject.activeSelf);
    }

    [Fact]
    public void GunPackageAndTopPackageButtonsFollowAvailability()
    {
        // The delegate runs after PlayerPrefs.DeleteAll and before Profile.Load, so these owned
        // guns are part of the save the scene starts from.
        Game.Start(save: delegate ()
        {
            foreach (string gun in new[] { "Dragon", "M60", "AWP", "M249", "UTS15" }) ProfileGunData.GetGunData(gun).isOwned = true;
        });
        MenuMain main = menu.mMain;
        Assert.False(main.btnDragonpakcage.activeSelf);
        Assert.True(main.btnCakraPackage.activeSelf);
        Assert.True(main.btnDeathPackage.activeSelf);
        Assert.False(main.btnTopPackage.activeSelf);

        // Ownership changed after loading is only checked once RefreshAll has been called.
        ProfileGunData.GetGunData("Death").isOwned = true;
        menu.RefreshAll();
        Assert.False(main.btnDeathPackage.activeSelf);
        Assert.True(main.btnCakraPackage.activeSelf);
    }

    [Fact]
    public void ButtonsOpenTheirScreens()
    {
        Game.Start();
        // Hidden first, so that each click below starts from the bare main screen.
        menu.mMenuMonthCard.Hide();
        var clicks = new (string click, MenuAbs screen)[]
        {
            ("OptionsClick", menu.mSettings), ("TrophiesClick", menu.mAchivement), ("SlotClick", menu.mSlot),
            ("ClickNotice", menu.mMenuNotice), ("ClickComplain", menu.mMenuNotice), ("TopPackageClick", menu.mWeaponMasterSales),
            ("ClickDragonPackage", menu.mWeaponMasterSales), ("ClickCakraPackage", menu.mWeaponMasterSales), ("ClickDeathPackage", menu.mWeaponMasterSales),
        };
        // Each screen is hidden after its check, so the next click starts with it closed.
        foreach (var (click, screen) in clicks)
        {
            string output = Game.Play("mMain " + click);
            Assert.True(screen.gameObject.activeSelf, click);
            // The four package clicks share one pop-up, so its label is checked against the
            // PackageDatas entry that the click selected.
            if (click.EndsWith("PackageClick") || click.EndsWith("Package"))
            {
                PackageData package = PackageDatas.alllist[menu.mWeaponMasterSales.packageIndex];
                Assert.Contains("mWeaponMasterSales/label: " + package.name + " " + package.price, output);
            }
            screen.Hide();
        }
        // ClickDeathPackage is the last click, so its index is the one left set.
        Assert.Equal(23, menu.mWeaponMasterSales.packageIndex);
        // ClickComplain came after ClickNotice, so the complain page is expected to be showing.
        Assert.True(menu.mMenuNotice.complainPage.activeSelf);
        Assert.False(menu.mMenuNotice.gameStatusPage.activeSelf);
        Assert.False(menu.mMain.newPackage.activeSelf);
        Assert.False(Profile.isShowPackageNew);

        Assert.Contains("open url: mailto:", Game.Play("mMain MailClick"));

        // Game.Start left MAIN_SERVER on NoServer, so the request fails: the loading mark is
        // printed as shown, then hidden, and the toast appears.
        string failed = Game.Play("mMain DailyRewardClick");
        Assert.Contains("Menu/mLoadController/loading: shown", failed);
        Assert.False(menu.mLoadController.loading.activeSelf);
        Assert.True(Toast.INSTANCE.gameObject.activeSelf);
        Assert.False(menu.mDailyReward.gameObject.activeSelf);
        // The toast hides once realtimeSinceStartup passes its hideTime, and only Runner frames
        // move that clock.
        Runner.Wait(5f);
        Assert.False(Toast.INSTANCE.gameObject.activeSelf);
        WebURLUtil.MAIN_SERVER = Game.Server;
        Game.Play("mMain DailyRewardClick");
        Assert.True(menu.mDailyReward.gameObject.activeSelf);
        Assert.False(menu.mLoadController.loading.activeSelf);

        Game.Play("mMain PlayClick");
        Assert.False(menu.mMain.gameObject.activeSelf);
        Assert.True(menu.mFirstpage.gameObject.activeSelf);
        Assert.False(menu.mBg.gameObject.activeSelf);
        Assert.False(menu.mBottomBar.bMain.gameObject.activeSelf);
        Assert.True(menu.mBottomBar.bFirstpage.gameObject.activeSelf);
    }

    [Fact]
    public void EscapeGoesToAnOpenMessageBoxFirstElseToTheExitRequest()
    {
        Game.Start();
        Assert.DoesNotContain("EXIT", Game.Play("key Escape"));
        menu.mMenuMonthCard.BackClick();
        MessageBox.INSTANCE.Show(MessageBox.TAG_BUY_WEAPON, MessageBox.TYPE_CASH, 500, 0);
        Runner.Wait(1f);
        string output = Game.Play("key Escape");
        Assert.DoesNotContain("EXIT", output);
        Assert.Contains("MessageBox/rootObj: hidden", output);

        // The stub prints the call with the field name that GetStatic was given, hence
        // "currentActivity".
        output = Game.Play("key Escape");
        Assert.Contains("currentActivity.onClickRequest(EXIT)", output);
        Assert.Contains("sound: UI/back", output);
        Assert.False(AndroidExitBox.INSTANCE.gameObject.activeSelf);

        // Without an activity, Escape opens the in-game exit box; the next Game.Start puts the
        // activity back.
        AndroidUtil.acitivity = null;
        Game.Play("key Escape");
        Assert.True(AndroidExitBox.INSTANCE.gameObject.activeSelf);
        Game.Play("AndroidExitBox CancelClick");
        Assert.False(AndroidExitBox.INSTANCE.gameObject.activeSelf);
    }
}
