/*
 * Checks the mission menu's left bar. The tests cover the video button against the daily video
 * count and ad readiness, the once-a-day reset of that count, and how the day-one, festival and
 * weapon-master buttons follow package purchases, gun ownership and package time windows. Each
 * test starts a fresh game with Game.Start, then changes profile or package state directly and
 * reads the buttons' activeSelf.
 */
using System;
using UnityEngine;
using Xunit;

public class MissionMenuLeftBarTests
{
    /// <summary>
    /// The bar is looked up by name on every access, so each read sees the bar in the scene that
    /// the latest Game.Start built.
    /// </summary>
    private static MissionMenuLeftBar bar { get { return GameObject.Find("MissionMenuLeftBar").GetComponent<MissionMenuLeftBar>(); } }

    [Fact]
    public void VideoButtonFollowsAvailabilityAndTheDailyCount()
    {
        Game.Start();
        Assert.True(bar.BtnVideo.activeSelf);
        // A count equal to VideoController.VideoCount hides the button and one below brings it
        // back, so the cap is reached exactly at that count. Each change is checked only after a
        // 2.1-second wait, so the button is expected to follow state on a later refresh rather
        // than at once.
        Profile.dailyVideoCount = VideoController.VideoCount;
        Runner.Wait(2.1f);
        Assert.False(bar.BtnVideo.activeSelf);
        Profile.dailyVideoCount = VideoController.VideoCount - 1;
        Runner.Wait(2.1f);
        Assert.True(bar.BtnVideo.activeSelf);
        // Even under the cap, a rewarded video that is not ready hides the button.
        Ads.RewardedVideo.isReady = false;
        Runner.Wait(2.1f);
        Assert.False(bar.BtnVideo.activeSelf);
    }

    [Fact]
    public void DailyVideoCountResetsOnANewDay()
    {
        Game.Start();
        Profile.dailyVideoCount = 3;
        // A last reward time from today keeps the count, and an unparsable time below keeps it
        // too.
        Profile.lastVideoRewardTime = "" + NoticeDatas.GetApplicationMilliSecond(DateTime.Now);
        Game.Play("MissionMenuLeftBar CheckVideoBtnRefresh");
        Assert.Equal(3, Profile.dailyVideoCount);

        Profile.lastVideoRewardTime = "not a time";
        Game.Play("MissionMenuLeftBar CheckVideoBtnRefresh");
        Assert.Equal(3, Profile.dailyVideoCount);

        // A time from yesterday resets the count to 0. Profile.Load shows the reset was saved,
        // together with a new last reward time dated today.
        Profile.lastVideoRewardTime = "" + NoticeDatas.GetApplicationMilliSecond(DateTime.Now.AddDays(-1));
        Game.Play("MissionMenuLeftBar CheckVideoBtnRefresh");
        Assert.Equal(0, Profile.dailyVideoCount);
        Profile.Load();
        Assert.Equal(0, Profile.dailyVideoCount);
        Assert.Equal(DateTime.Now.Date, NoticeDatas.GetApplicationDate(long.Parse(Profile.lastVideoRewardTime)).Date);
    }

    [Fact]
    public void DayOneFestivalAndWeaponMasterButtonsFollowThePackages()
    {
        Game.Start();
        Assert.False(bar.BtnDayOneBuy.activeSelf);
        Assert.True(bar.BtnWeaponMaster.activeSelf);

        // Buying package 1 and owning Ghost and M21 swaps the two buttons, and ending packages 9
        // through 13 leaves no festival package.
        Game.SavePurchases("Package", 1, 1);
        ProfileGunData.GetGunData("Ghost").isOwned = true;
        ProfileGunData.GetGunData("M21").isOwned = true;
        for (int i = 9; i <= 13; i++) PackageDatas.alllist[i].endTime = DateTime.Now.AddDays(-1);
        bar.Refresh();
        Assert.True(bar.BtnDayOneBuy.activeSelf);
        Assert.False(bar.BtnWeaponMaster.activeSelf);
        Assert.False(bar.BtnFestivalPacakge.activeSelf);
        Assert.Null(PackageDatas.festivalPackage);

        // Opening package 12's window alone makes it the festival package.
        PackageDatas.alllist[12].startTime = DateTime.Now.AddDays(-1);
        PackageDatas.alllist[12].endTime = DateTime.Now.AddDays(1);
        bar.Refresh();
        Assert.True(bar.BtnFestivalPacakge.activeSelf);
        Assert.Equal(12, PackageDatas.festivalPackage.packageIndex);

        // Buying package 12 and making a day-once buy of 14 hides both remaining buttons.
        Game.SavePurchases("Package", 12, 1);
        SaleControl.BuyDayOnceBuy(14);
        bar.Refresh();
        Assert.False(bar.BtnFestivalPacakge.activeSelf);
        Assert.False(bar.BtnDayOneBuy.activeSelf);
    }
}
