/*
 * Keeps two running logs of money amounts, one for real-money recharges and one for gems spent,
 * stored as encoded JSON in PlayerPrefs. The instance is created and loaded on first access to
 * INSTANCE. Recharge and ConsumeGems each append a timestamped entry and save the matching log at
 * once. When the related activity exists, they also flag it and refresh its menu if that menu is
 * present. The Get methods pass a time range on to MoneyRecord.GetRecord.
 */
using LitJson;
using System;
using UnityEngine;


public class MoneyRecords
{
    // Static singleton property
    private static MoneyRecords _INSTANCE = null;
    public static MoneyRecords INSTANCE
    {
        get
        {
            // Load runs only here, once per process, so all later reads and writes share this one
            // loaded copy.
            if (_INSTANCE == null)
            {
                _INSTANCE = new MoneyRecords();
                _INSTANCE.Load();
            }
            return _INSTANCE;
        }
    }

    public MoneyRecord rmbRecord, gemRecord;

    public float GetGemAmount(string utcStartTime, string utcEndTime)
    {
        return gemRecord.GetRecord(utcStartTime, utcEndTime);
    }

    public float GetRMBAmount(string utcStartTime, string utcEndTime)
    {
        return rmbRecord.GetRecord(utcStartTime, utcEndTime);
    }


    public void Load()
    {
        try
        {
            string jsonString = CommonTools.DecodeString(PlayerPrefs.GetString(CommonTools.EncodeString("RMBRecord"), "null"));
            rmbRecord = JsonMapper.ToObject<MoneyRecord>(jsonString);
        }
        catch (Exception e)
        {
            // If reading or parsing a log throws, it is replaced with an empty record and that
            // record is written back, so later reads find a value that parses.
            Debug.Log(e.StackTrace);
            rmbRecord = new MoneyRecord();
            SaveRMB();
        }

        try
        {
            string jsonString = CommonTools.DecodeString(PlayerPrefs.GetString(CommonTools.EncodeString("GemRecord"), "null"));
            gemRecord = JsonMapper.ToObject<MoneyRecord>(jsonString);
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
            gemRecord = new MoneyRecord();
            SaveGem();
        }



    }

    public void SaveRMB()
    {
        PlayerPrefs.SetString(CommonTools.EncodeString("RMBRecord"), CommonTools.EncodeString(JsonMapper.ToJson(rmbRecord)));
    }

    public void SaveGem()
    {
        PlayerPrefs.SetString(CommonTools.EncodeString("GemRecord"), CommonTools.EncodeString(JsonMapper.ToJson(gemRecord)));
    }

    public static void Recharge(float amount)
    {
        RecordData data = new RecordData();
        // Both fields are stored as strings: the time as application-clock milliseconds and the
        // amount in its text form.
        data.Time = "" + NoticeDatas.GetApplicationMilliSecond(NoticeDatas.ApplicationNowTime);
        data.Amount = amount + "";
        MoneyRecords.INSTANCE.rmbRecord.recordList.Add(data);
        MoneyRecords.INSTANCE.SaveRMB();
        if (ChinaAct.rechargeAct != null)
        {
            ChinaAct.rechargeAct.HaveNew();
            if (Menu.INSTANCE != null && Menu.INSTANCE.mMenuRecharge != null)
            {
                Menu.INSTANCE.mMenuRecharge.Refresh();
            }
        }
    }

    public static void ConsumeGems(float amount)
    {
        RecordData data = new RecordData();
        data.Time = "" + NoticeDatas.GetApplicationMilliSecond(NoticeDatas.ApplicationNowTime);
        data.Amount = amount + "";
        MoneyRecords.INSTANCE.gemRecord.recordList.Add(data);
        MoneyRecords.INSTANCE.SaveGem();
        if (ChinaAct.consumeAct != null)
        {
            ChinaAct.consumeAct.HaveNew();
            if (Menu.INSTANCE != null && Menu.INSTANCE.mMenuConsume != null)
            {
                Menu.INSTANCE.mMenuConsume.Refresh();
            }
        }
    }

}
