/*
 * Shows or hides the side buttons of the mission menu and lays them out in a UIGrid. Start runs
 * Refresh once, which sets the package buttons from PackageDatas' available list and the purchase
 * counts. Update then re-checks only the video button, at most every 2 seconds. Whenever a
 * button's visibility changes, grid.repositionNow is set so the grid lays out the visible buttons
 * again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MissionMenuLeftBar : MonoBehaviour
{
    public GameObject BtnVideo;
	public GameObject BtnDayOneBuy;
	public GameObject BtnFestivalPacakge;
    public GameObject BtnWeaponMaster;

    public UIGrid grid;

    /// <summary>
    /// Starts at -100 so the first Update always checks: at startup 0 - (-100) = 100, which is
    /// above the 2-second gap.
    /// </summary>
    private float lastCheckTime = -100f;

    void Start()
    {
        Refresh();
     }

	void Update()
    {

        if (Time.realtimeSinceStartup - lastCheckTime > 2f)
        {
            lastCheckTime = Time.realtimeSinceStartup;
            bool isVisible = BtnVideo.activeSelf;
            if (VideoController.INSTANCE != null && VideoController.INSTANCE.haveAnyVideoAvailable() && Profile.dailyVideoCount < VideoController.VideoCount && Constants.isPlayVideo)
            {
                // The button is toggled and the grid re-laid only when the wanted state differs
                // from the current one, so a steady state changes nothing on each poll.
                if (!isVisible)
                {
                    BtnVideo.SetActive(true);
                    grid.repositionNow = true;
                }
            }
            else
            {
                if (isVisible)
                {
                    BtnVideo.SetActive(false);
                    grid.repositionNow = true;
                }
            }
        }
    }

    public void CheckVideoBtnRefresh()
    {
        //检查每日视频奖励次数重置
        try
        {
            // Compares the day of year of the last rewarded video with today, and a difference
            // resets the daily count. A saved time that does not parse throws and is only logged,
            // so the count stays as it was.
            if (NoticeDatas.GetApplicationDate(long.Parse(Profile.lastVideoRewardTime)).DayOfYear != NoticeDatas.ApplicationNowTime.DayOfYear)
            {
                DebugUI.Log("Refresh Video Count");
                Profile.ResetDailyVideoRewardCount();
                // This goes through the same 2-second gate, so the button only updates at once if
                // 2 seconds have passed since the last check.
                this.Update();
            }
        }
        catch(Exception e)
        {
            Debug.Log(e.ToString());
        }
    }

    public void Refresh()
    {
        // 显示前过滤已买礼包
        List<PackageData> availablePackages = PackageDatas.GetAvailablePackages();
        bool haveDayOnePackage = false;
        bool haveDailyPackage = false;
        foreach (PackageData iData in availablePackages)
        {
            if (iData.packageIndex == 1)
            {
                haveDayOnePackage = true;
            }
            else if (iData.packageIndex == 14)
            {
                haveDailyPackage = true;
                break;
            }
        }
        // If package 1 is available and was never bought, the button is hidden. Otherwise it shows
        // only when package 14 is available.
        if (PurchaseTimesData.INSTANCE().GetPackagePurchaseTimes(1) == 0 && haveDayOnePackage)
        {
            BtnDayOneBuy.SetActive(false);
        }
        else if (haveDailyPackage)
        {
            BtnDayOneBuy.SetActive(true);
        }
        else
        {
            BtnDayOneBuy.SetActive(false);
        }

        BtnFestivalPacakge.SetActive(false);
        // Cleared first so that, when no package qualifies, no stale festival package is left
        // behind for the button.
        PackageDatas.festivalPackage = null;
        availablePackages = PackageDatas.GetAvailablePackages();
        for (int i = 0, length = availablePackages.Count; i < length; i++)
        {
            if (availablePackages[i].dependOnFestival && availablePackages[i].IsTimeValid() && PurchaseTimesData.INSTANCE().GetPackagePurchaseTimes(availablePackages[i].packageIndex) == 0)
            {
                PackageDatas.festivalPackage = availablePackages[i];
                BtnFestivalPacakge.SetActive(true);
                break;
            }
        }

        BtnWeaponMaster.SetActive(false);
        foreach (PackageData iData in availablePackages)
        {
            if (iData.packageIndex == 15)
            {
                BtnWeaponMaster.SetActive(true);
            }
        }

        grid.repositionNow = true;
    }



  

}
