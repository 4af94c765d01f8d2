/*
 * Checks MoneyRecords. Recharges and gem spending are saved to PlayerPrefs, survive a reload and
 * are summed over a window whose bounds are millisecond strings. A saved record that cannot be
 * read is replaced by an empty one without touching the other record.
 */
using System;
using UnityEngine;
using Xunit;

public class MoneyRecordsTests
{
    [Fact]
    public void RechargesAndGemSpendingAreSavedAndSummedWithinAWindow()
    {
        Game.Start();
        MoneyRecords.INSTANCE.Load();
        long now = NoticeDatas.GetApplicationMilliSecond(DateTime.Now);
        string start = "" + (now - 60000), end = "" + (now + 60000);
        ChinaAct.rechargeAct = new ChinaAct { startTime = start, endTime = end };
        // Two recharges inside the open recharge window mark it as having news and show their sum,
        // 6 + 12 = 18, on the menu label.
        MoneyRecords.Recharge(6);
        MoneyRecords.Recharge(12);
        MoneyRecords.ConsumeGems(30);
        Assert.True(ChinaAct.rechargeAct.haveNew);
        Assert.Equal("18", Menu.INSTANCE.mMenuRecharge.label.text);

        MoneyRecords.INSTANCE.Load();
        Assert.Equal(18f, MoneyRecords.INSTANCE.GetRMBAmount(start, end));
        Assert.Equal(30f, MoneyRecords.INSTANCE.GetGemAmount(start, end));
        // A window starting after both records sums to 0.
        Assert.Equal(0f, MoneyRecords.INSTANCE.GetRMBAmount(end, "" + (now + 120000)));
        string first = MoneyRecords.INSTANCE.rmbRecord.recordList[0].Time;
        // Bounds are inclusive: a window from the first record's time to that same time returns
        // its 6.
        Assert.Equal(6f, MoneyRecords.INSTANCE.GetRMBAmount(first, first));
    }

    [Fact]
    public void ACorruptSavedRecordFallsBackToAnEmptyOne()
    {
        Game.Start();
        MoneyRecords.INSTANCE.Load();
        MoneyRecords.ConsumeGems(30);
        // Only the RMB record key is overwritten, so the gem record still loads with its single
        // entry.
        PlayerPrefs.SetString(CommonTools.EncodeString("RMBRecord"), "not a record");
        MoneyRecords.INSTANCE.Load();
        Assert.Empty(MoneyRecords.INSTANCE.rmbRecord.recordList);
        Assert.Single(MoneyRecords.INSTANCE.gemRecord.recordList);
    }
}
