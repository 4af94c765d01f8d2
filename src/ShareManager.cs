/*
 * Checks with the game server whether a once-a-day share reward is open and grants it after a
 * share. GetData sends a share-code request, and if the reply lists the expected code, a second
 * request fetches the server time. RequestRefreshEnd then compares that day with the last rewarded
 * share. Results go to onDataGot as (new day, share count), and every failure or no-reward path
 * reports (false, 1). ShareSuccess relies on isNetworkOk and isNewDay being set by that check, and
 * the object persists across scenes as a static instance.
 */
using UnityEngine;
using System;

public class ShareManager : MonoBehaviour
{

    public static ShareManager INSTANCE = null;

    public Action<bool, int> onDataGot;

    private bool isNetworkOk = false;

    //setaction:getdata的时候看下是否weixin在withvision的safepoints里面,如果不在就return
    //getdata的时候在正常情况下, withvision safepoint里, timeserver正常, 设置数据
    //再getdata的时候, 之前已经获得过数据就直接返回结果, 否则继续获取, 超时十分钟
    
    //shareSuccess的时候需要判断是不是新的一天, 防止重复领取
    //shareSuccess的时候需要判断requestsucceed.

    private bool isNewDay = false;
    private long currentDateLong;

    void Awake()
    {
        INSTANCE = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        GetData();
    }

    private bool isProcessing = false;

    public void SetAction(Action<bool, int> onDataGot)
    {
        this.onDataGot = onDataGot;
    }

    static int Count;
    public void GetData()
    {
        // A good result is reused for 600 seconds, counted from the start of the last request.
        // isProcessing blocks a second request while one is in flight.
        if (isNetworkOk && Time.realtimeSinceStartup - lastCheckTime <= 600)
        {
            if (onDataGot != null)
            {
                onDataGot(isNewDay, Profile.shareCount);
            }
            return;
        }
        if (isProcessing)
        {
            return;
        }
        isProcessing = true;
        FullScreenLoading.Show();
        lastCheckTime = Time.realtimeSinceStartup;
        GameObject go = WebTextRequest.Request(WebURLUtil.MAIN_SERVER + "q?k=lvldbmsg" + "&para=_ShareCode_" + IabController.URLAddString(), LoadShareControlSuccess, LoadShareControlFailed);
        DontDestroyOnLoad(go);
    }

    private float lastCheckTime = 0;

    void LoadShareControlSuccess(WebTextRequest web)
    {
        string shareCodeString = web.text.Trim();
        // Spaces become commas so that a reply separated by either one splits into single codes.
        shareCodeString = shareCodeString.Replace(' ', ',');
        string[] shareCodes = shareCodeString.Split(",".ToCharArray());
        // The reply enables sharing only if one entry equals this code exactly.
        string nativeCodeString = "" + 141;
        bool isAvailable = false;
        for (int i = 0; i < shareCodes.Length; i++)
        {
            if (nativeCodeString.Equals(shareCodes[i]))
            {
                isAvailable = true;
                break;
            }
        }
        if (isAvailable)
        {
            GameObject go = WebTextRequest.Request(WebURLUtil.MAIN_SERVER + "q?k=time" + IabController.URLAddString(), RequestRefreshEnd, RequestRefreshFailed);
            DontDestroyOnLoad(go);
        }
        else
        {
            if (onDataGot != null)
            {
                onDataGot(false, 1);
            }
            isNetworkOk = false;
            isProcessing = false;
            FullScreenLoading.Hide();
        }
    }

    void LoadShareControlFailed(WebTextRequest web)
    {
        isProcessing = false;
        if (onDataGot != null)
        {
            onDataGot(false, 1);
        }
        FullScreenLoading.Hide();
    }

    public void TestGetData()
    {
        if (isNetworkOk)
        {
            return;
        }
        if (isProcessing)
        {
            return;
        }
        isProcessing = true;
        FullScreenLoading.Show();

        // Skips the network: the returned request is given fixed text and handed straight to
        // RequestRefreshEnd.
        GameObject go = WebTextRequest.Request(WebURLUtil.MAIN_SERVER + "q?k=time" + IabController.URLAddString(), null, null);
        WebTextRequest web = go.GetComponent<WebTextRequest>();
        web.text = "1483952725";
        RequestRefreshEnd(web);
    }

    public void Test1()
    {
        isNetworkOk = false;
    }

    public void Test2()
    {
        // One day is 1000 * 60 * 60 * 24 = 86,400,000 ms, so this marks the last share as a day
        // before now.
        Profile.lastShareTime = "" + (NoticeDatas.GetApplicationMilliSecond(DateTime.Now) - (1000 * 60 * 60 * 24));
        Profile.UpdateBase();
    }

    void RequestRefreshEnd(WebTextRequest web)
    {
        isProcessing = false;

        long utcTime = 0;
        long lastShareTime = 0;
        // Server text that does not parse ends the check as a failed request; a saved share time
        // that does not parse counts as 0.
        try
        {
            utcTime = long.Parse(web.text.Trim());
            lastShareTime = long.Parse(Profile.lastShareTime);
        }
        catch (Exception e)
        {
            if (utcTime == 0)
            {
                RequestRefreshFailed(web);
                return;
            }
        }
        // This is the server time at startup in milliseconds, so later server time is this value
        // plus elapsed real time. For example, 5,000,000 at 20 s gives 4,980,000, which at 80 s
        // estimates 5,060,000.
        currentDateLong = utcTime - (long)(Time.realtimeSinceStartup * 1000f);
        DateTime currentDate = NoticeDatas.GetApplicationDate(utcTime);
        DateTime lastDate = NoticeDatas.GetApplicationDate(lastShareTime);
        isNetworkOk = true;
        bool isReported = false;

        // A new day needs the server time to be after the last share, after a fixed cut-off, and
        // on a different day of year than the last share.
        if (utcTime > lastShareTime && /*newShareGiftMilliSecond*/utcTime > 1484016859000L && currentDate.DayOfYear != lastDate.DayOfYear)
        {
            isNewDay = true;
            Count = 0;
            if (onDataGot != null)
            {
                // isReported ensures onDataGot is called exactly once per result.
                isReported = true;
                onDataGot(true, Profile.shareCount);
            }
        }
        if (!isReported && onDataGot != null)
        {
            onDataGot(false, 1);
        }
        FullScreenLoading.Hide();
        Destroy(web.gameObject);
    }

    void RequestRefreshFailed(WebTextRequest web)
    {
        FullScreenLoading.Hide();
        isProcessing = false;
        isNetworkOk = false;
        if (onDataGot != null)
        {
            onDataGot(false, 1);
        }
        Destroy(web.gameObject);
    }

    public void ShareSuccess()
    {
        if (isNetworkOk)
        {
            if (isNewDay)
            {
                // Cleared first, so a second share on the same day records the no-reward event.
                isNewDay = false;

                // Count is reset by each check that finds a new day, so one share a day is rewarded.
                Count++;
                if (Count == 1)
                {
                    // The first share ever grants gold,10, and every later one grants cash,1000.
                    MessageBox.INSTANCE.ShowWithMsg(MessageBox.TAG_REWARD, 0, 0, 0, (Profile.shareCount == 0 ? "gold,10" : "cash,1000"));
                    Profile.shareCount++;
                    // Stores the estimated server time. The cast truncates the seconds before
                    // multiplying, so 80.7 s adds 80,000 ms.
                    Profile.lastShareTime = "" + (currentDateLong + (long)Time.realtimeSinceStartup * 1000L);
                    Profile.UpdateBase();
                    if (onDataGot != null)
                    {
                        // Reports (false, 1), the same result a check gives when no reward is
                        // open.
                        onDataGot(false, 1);
                    }
                }

                RecordUtil.recordEvent("WeixinShareReward");
            }
            else
            {
                RecordUtil.recordEvent("WeixinShareNoReward");
            }
        }
    }

}
