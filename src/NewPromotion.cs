/*
 * Decides when to pop up package sales in the main, weapon and mission menus, through the
 * month-card menu or the shared Menu.INSTANCE.mWeaponMasterSales panel. Each menu has its own
 * static timestamp and minimum gap, measured in real seconds since startup. The Launch methods
 * show something and stamp the time, while the Can methods run similar checks without stamping or
 * showing. Nothing is launched during the tutorial. Some methods take an end action that either
 * becomes WeaponMasterSales.hideEndAction when the panel opens or runs at once when there is
 * nothing to show.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NewPromotion
{
    private const float mainMenu_AdInterval = 300.0f;
    private const float weaponMenu_AdInterval = 1;
    private const float missionMenu_AdInterval = 180.0f;

    /// <summary>
    /// The negative starts let the first call pass. At startup 0 - (-1000) = 1000 exceeds 300, and
    /// 0 - (-300) = 300 exceeds the 1-second and 180-second gaps.
    /// </summary>
    private static float mainMenu_lastCheckTime = -1000f;
    public static bool firstLauch = true;

    private static float weaponMenu_lastCheckTime = -300f;
    private static float missionMenu_lastCheckTime = -300f;

    public static void LauchMainMenuSales()
    {
        if (Constants.isTutorial || Time.realtimeSinceStartup - mainMenu_lastCheckTime <= mainMenu_AdInterval)
        {
            return;
        }
        // The time is stamped before anything is chosen, so the 300-second wait starts even when
        // no sale turns out to be available.
        mainMenu_lastCheckTime = Time.realtimeSinceStartup;

        //第一次进入mainMenu:月卡礼包-> NaVy ->Top随机
        if (firstLauch)
        {
            // Cleared before showing, so only the first qualifying main-menu visit uses the
            // month-card-first order. Later visits only try a top package.
            firstLauch = false;
            ShowLauchMainMenuSales();
        }
            //普通mainMenu: topRandom
        else
        {
            ShowTopPackageSales();
        }
    }

    public static bool CanLauchMainMenuSales()
    {
        // No timestamp is written here, so a caller can ask repeatedly and the next
        // LauchMainMenuSales still faces the same gate.
        if (Constants.isTutorial || Time.realtimeSinceStartup - mainMenu_lastCheckTime <= mainMenu_AdInterval)
        {
            return false;
        }

        //第一次进入mainMenu:月卡礼包-> NaVy ->Top随机
        bool isMonthCardCanBuy = MonthCardController.INSTANCE.CanBuyMonthCard();
        bool isNavyPackageCanBuy = false;
        bool isTopRandom = false;
        List<PackageData> availablePackages = PackageDatas.GetAvailablePackages();
        foreach (PackageData iPackage in availablePackages)
        {
            if (iPackage.packageIndex == 14)
            {
                isNavyPackageCanBuy = true;
            }
        }
        isTopRandom = PackageDatas.RandomTopPackage() > 0;
        return isMonthCardCanBuy || isNavyPackageCanBuy || isTopRandom;
    }

    private static void ShowLauchMainMenuSales()
    {
        //第一次进入mainMenu:月卡礼包-> NaVy ->Top随机
        bool isMonthCardCanBuy = MonthCardController.INSTANCE.CanBuyMonthCard();
        bool isNavyPackageCanBuy = false;
        bool isTopRandom = false;
        int toppackageIndex = PackageDatas.RandomTopPackage();
        List<PackageData> availablePackages = PackageDatas.GetAvailablePackages();
        foreach (PackageData iPackage in availablePackages)
        {
            if (iPackage.packageIndex == 14)
            {
                isNavyPackageCanBuy = true;
            }
        }
        isTopRandom = toppackageIndex > 0;
        // Only the first match in this order is shown; the others are skipped for this visit.
        if (isMonthCardCanBuy)
        {
            Menu.INSTANCE.mMenuMonthCard.Show();
        }
        else if (isNavyPackageCanBuy)
        {
            Menu.INSTANCE.mWeaponMasterSales.packageIndex = 14;
            Menu.INSTANCE.mWeaponMasterSales.Show();
        }
        else if (isTopRandom)
        {
            Menu.INSTANCE.mWeaponMasterSales.packageIndex = toppackageIndex;
            Menu.INSTANCE.mWeaponMasterSales.Show();
        }
    }

    public static void ShowTopPackageSales()
    {
        int toppackageIndex = PackageDatas.RandomTopPackage();
        if (toppackageIndex > 0)
        {
            Menu.INSTANCE.mWeaponMasterSales.packageIndex = toppackageIndex;
            Menu.INSTANCE.mWeaponMasterSales.Show();
        }
    }

    public static void TopPackageSales(int index, Action endAct)
    {
        WeaponMasterSales.hideEndAction = endAct;
        Menu.INSTANCE.mWeaponMasterSales.packageIndex = index;
        Menu.INSTANCE.mWeaponMasterSales.Show();
    }

    public static void LaunchWeaponMenuSales()
    {
        if (Constants.isTutorial || Time.realtimeSinceStartup - weaponMenu_lastCheckTime <= weaponMenu_AdInterval)
        {
            return;
        }
       
        weaponMenu_lastCheckTime = Time.realtimeSinceStartup;

        ShowWeaponPromotion();
    }

    //武器界面出现(概率探底或者买步枪礼包)
    private static void  ShowWeaponPromotion()
    {
        bool isWeaponMasterPackageCanBuy = false;
        bool isTopRandom = false;
        int toppackageIndex = PackageDatas.RandomTopPackage();
        isTopRandom = toppackageIndex > 0;

        List<PackageData> availablePackages = PackageDatas.GetAvailablePackages();
        foreach (PackageData iPackage in availablePackages)
        {
            if (iPackage.packageIndex == 15)
            {
                isWeaponMasterPackageCanBuy = true;
            }
        }

        // Here a top package wins over package 15, the reverse of ShowWeaponMasterSales, which
        // only ever offers 15.
        if (isTopRandom)
        {
            Menu.INSTANCE.mWeaponMasterSales.packageIndex = toppackageIndex;
            Menu.INSTANCE.mWeaponMasterSales.Show();
        }
        else if (isWeaponMasterPackageCanBuy)
        {
            Menu.INSTANCE.mWeaponMasterSales.packageIndex = 15;
            Menu.INSTANCE.mWeaponMasterSales.Show();
        }
    }

    public static void OnWeaponRiffleClick()
    {
        if (ProfileStgData.currentBlock <= 1)
        {

        }
    }

    public static void ShowWeaponMasterSales(Action endAct)
    {
        //武器界面弹优先步枪礼包
        bool isWeaponMasterPackageCanBuy = false;
        List<PackageData> availablePackage = PackageDatas.GetAvailablePackages();
        foreach (PackageData iPackage in availablePackage)
        {
            if (iPackage.packageIndex == 15)
            {
                isWeaponMasterPackageCanBuy = true;
            }
        }
        // When the panel opens, endAct waits in hideEndAction. When nothing is available it runs
        // right away, so the caller's next step does not wait on a panel that never opens.
        if (isWeaponMasterPackageCanBuy)
        {
            WeaponMasterSales.hideEndAction = endAct;
            Menu.INSTANCE.mWeaponMasterSales.packageIndex = 15;
            Menu.INSTANCE.mWeaponMasterSales.Show();
        }
        else
        {
            if (endAct != null)
            {
                endAct();
            }
        }
    }

    public static void ShowM60PackageSales(Action endAct)
    {
        bool isM60PackageCanBuy = false;
        List<PackageData> availablePackage = PackageDatas.GetAvailablePackages();
        foreach (PackageData iPackage in availablePackage)
        {
            if (iPackage.packageIndex == 18)
            {
                isM60PackageCanBuy = true;
            }
        }
        if (isM60PackageCanBuy)
        {
            WeaponMasterSales.hideEndAction = endAct;
            Menu.INSTANCE.mWeaponMasterSales.packageIndex = 18;
            Menu.INSTANCE.mWeaponMasterSales.Show();
        }
        else
        {
            if (endAct != null)
            {
                endAct();
            }
        }
    }

    public static bool LaunchMissionMenuSales()
    {
        ProfileStgData data = ProfileStgData.GetStgData(GameStgLoader.mapIndex);
        int lastIndex = data.GetIndex(CMissionName.MainLine);
        // Sales start after the first block, or within block 0 once the main-line index is past 6.
        if (ProfileStgData.currentBlock > 0 || (ProfileStgData.currentBlock == 0 && lastIndex > 6))
        {
            // Integer Range excludes the top value, so roll is 1 to 100 and roll < 26 holds for 25
            // of the 100 values, a 25 percent chance.
            int roll = UnityEngine.Random.Range(1, 101);
            if (roll < 26 && !Constants.isTutorial && Time.realtimeSinceStartup - missionMenu_lastCheckTime > missionMenu_AdInterval)
            {
                // The gap timer restarts only on a hit, and true is returned even if
                // ShowTopPackageSales finds no package to show.
                missionMenu_lastCheckTime = Time.realtimeSinceStartup;
                ShowTopPackageSales();
                return true;
            }
        }
        return false;
    }

    public static bool CanLaunchMissionMenuSales()
    {
        if (Constants.isTutorial || Time.realtimeSinceStartup - missionMenu_lastCheckTime <= missionMenu_AdInterval)
        {
            return false;
        }
        return PackageDatas.RandomTopPackage() > 0;
    }
}
