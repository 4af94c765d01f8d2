/*
 * Checks ShareManager and the share reward. A share on a new day pays once, and the new-day check
 * uses the saved last share time. A server reply that is not a time is not kept, and nothing is
 * rewarded without a server or with share codes other than the game's. ShareCheck registers a
 * callback, requests data and waits a second for the answer, while SharedAt writes a last share
 * time and saves it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ShareTests
{
    /// <summary>Whether the share check reports a new share day.</summary>
    private static bool ShareCheck()
    {
        bool? result = null;
        // If the callback has not run within the wait, result stays null and result.Value throws,
        // which fails the test.
        ShareManager.INSTANCE.SetAction(delegate (bool isNewDay, int count) { result = isNewDay; });
        ShareManager.INSTANCE.GetData();
        Runner.Wait(1f);
        return result.Value;
    }

    private static void SharedAt(DateTime time)
    {
        Profile.lastShareTime = "" + NoticeDatas.GetApplicationMilliSecond(time);
        // UpdateBase saves the written time, so a later Game.Start or check reads it.
        Profile.UpdateBase();
    }

    [Fact]
    public void AShareOnANewDayIsRewardedOnce()
    {
        Game.Start(serverUp: true);
        // The first share calls the platform share with share.png, shows a 10 gold reward and
        // counts one share.
        string output = Game.Play("mMain ClickShare");
        Assert.Contains("currentActivity.onClickRequest(SHARE,share.png)", output);
        Assert.Contains("MessageBox/mReward/contentLabel: gold,10", output);
        Assert.Contains("Menu/mTopbar/goldLabel: 10", output);
        Assert.True(MessageBox.INSTANCE.rootObj.activeSelf);
        Assert.Equal(1, Profile.shareCount);

        // Sharing again after closing the reward gives nothing more: gold stays at 10, also after
        // a reload.
        Game.Play("mReward OKClick", "mMain ClickShare");
        Assert.Equal(10, Profile.gold);
        Assert.False(MessageBox.INSTANCE.rootObj.activeSelf);
        Profile.Load();
        Assert.Equal(10, Profile.gold);
        Assert.Equal(DateTime.Now.Date, NoticeDatas.GetApplicationDate(long.Parse(Profile.lastShareTime)).Date);

        // The game runs on into the next day: the next check finds a new day.
        SharedAt(DateTime.Now.AddDays(-1));
        Runner.Wait(600f);
        Assert.True(ShareCheck());
        // The second day pays 1000 cash, and the share count reaches 2.
        Assert.Contains("MessageBox/mReward/contentLabel: cash,1000", Game.Play("mMain ClickShare"));
        Assert.Equal(2, Profile.shareCount);
    }

    [Fact]
    public void AnUnreadableServerTimeIsNotKept()
    {
        Game.Start(save: delegate () { SharedAt(DateTime.Now.AddDays(-1)); });
        // GetData starts against the normal server, and the address is switched before the wait.
        WebURLUtil.MAIN_SERVER = Game.Server;
        ShareManager.INSTANCE.GetData();
        // The time request then gets the share codes, which are no time.
        WebURLUtil.MAIN_SERVER = Game.Server + "?k=lvldbmsg&para=_ShareCode_&";
        Runner.Wait(1f);
        WebURLUtil.MAIN_SERVER = Game.Server;
        // With the address restored, the saved share from yesterday still counts as a new day.
        Assert.True(ShareCheck());
    }

    [Fact]
    public void OnlyAShareDayAfterTheLastIsNew()
    {
        Game.Start(serverUp: true, save: delegate () { SharedAt(DateTime.Now.AddDays(-1)); });
        Assert.True(ShareCheck());

        Game.Start(serverUp: true, save: delegate () { SharedAt(DateTime.Now); });
        // A share saved today is not a new day.
        Assert.False(ShareCheck());
    }

    [Fact]
    public void NoShareIsRewardedWithoutOurShareCodeOrServer()
    {
        Game.Start(serverUp: true);
        // A share code file with other codes, once the scene reloads, blocks both the new day and
        // the reward.
        File.WriteAllText(Game.ShareCodes, "_ShareCode_=101,1410");
        Scene.Load();
        Runner.Wait(1f);
        Assert.False(ShareCheck());
        Game.Play("mMain ClickShare");
        Assert.False(MessageBox.INSTANCE.rootObj.activeSelf);

        // Without serverUp, no loading screen stays open, no new day is reported and gold stays 0.
        Game.Start();
        Assert.False(FullScreenLoading.INSTANCE.gameObject.activeSelf);
        Assert.False(ShareCheck());
        Game.Play("mMain ClickShare");
        Assert.False(MessageBox.INSTANCE.rootObj.activeSelf);
        Assert.Equal(0, Profile.gold);
    }
}
