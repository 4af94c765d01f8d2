/*
 * Checks PackageDatas. The tests cover which packages GetAvailablePackages returns given gun
 * ownership, purchases, daily buys, dependencies and forced hiding, the time windows of festival
 * packages, the weighted pick of a top package, and how isChangePackages shifts availability. Both
 * helpers work on the live PackageDatas.alllist.
 */
using System;
using System.Linq;
using Xunit;

public class PackageDatasTests
{
    private static bool Available(int index)
    {
        return PackageDatas.GetAvailablePackages().Any(p => p.packageIndex == index);
    }

    private static void HideTopPackagesBut(int topPackage)
    {
        // Every top package from 16 to 19 is force-hidden except the one given, so passing 0 hides
        // all four.
        for (int i = 16; i <= 19; i++) PackageDatas.alllist[i].isForceHide = i != topPackage;
    }

    [Fact]
    public void AvailabilityFollowsOwnershipPurchasesAndDependencies()
    {
        Game.Start();
        Assert.True(Available(16));
        // Package 16 stays available while one of its guns is unowned; owning M60 and then AWP
        // removes it.
        ProfileGunData.GetGunData("M60").isOwned = true;
        Assert.True(Available(16));
        ProfileGunData.GetGunData("AWP").isOwned = true;
        Assert.False(Available(16));

        // A bought package 2 drops out. Package 7 stays after purchase and after one daily buy,
        // and leaves only after the second.
        Game.SavePurchases("Package", 2, 1);
        Game.SavePurchases("Package", 7, 1);
        Assert.False(Available(2));
        Assert.True(Available(7));

        SaleControl.BuyDayOnceBuy(7);
        Assert.True(Available(7));
        SaleControl.BuyDayOnceBuy(7);
        Assert.False(Available(7));

        // Package 8 appears only once package 1 is bought, and package 1 itself then disappears.
        Assert.False(Available(8));
        Game.SavePurchases("Package", 1, 1);
        Assert.True(Available(8));
        Assert.False(Available(1));

        PackageDatas.alllist[3].isForceHide = true;
        Assert.False(Available(3));
    }

    [Fact]
    public void FestivalPackagesAreTimeValidWithinTheirWindowOnly()
    {
        Game.Start();
        PackageData christmas = PackageDatas.alllist[11];
        Assert.Equal(new DateTime(2026, 12, 20), christmas.startTime);
        Assert.Equal(new DateTime(2026, 12, 27, 23, 59, 59), christmas.endTime);
        // A window around now makes the package valid, and ending it a minute ago makes it
        // invalid. Package 7 is time valid under its own settings.
        christmas.startTime = DateTime.Now.AddMinutes(-1);
        christmas.endTime = DateTime.Now.AddMinutes(1);
        Assert.True(christmas.IsTimeValid());
        christmas.endTime = DateTime.Now.AddMinutes(-1);
        Assert.False(christmas.IsTimeValid());
        Assert.True(PackageDatas.alllist[7].IsTimeValid());
    }

    [Fact]
    public void RandomTopPackagePicksAnAvailableOneByWeight()
    {
        Game.Start();
        for (int top = 16; top <= 19; top++)
        {
            HideTopPackagesBut(top);
            Assert.Equal(top, PackageDatas.RandomTopPackage());
        }
        // Without third-party pay the pick returns 18 even when only 16 is left visible. With
        // every top package hidden it returns -1.
        ChinaConfigure.HaveThirdPartPay = false;
        HideTopPackagesBut(16);
        Assert.Equal(18, PackageDatas.RandomTopPackage());
        ChinaConfigure.HaveThirdPartPay = true;
        HideTopPackagesBut(0);
        Assert.Equal(-1, PackageDatas.RandomTopPackage());

        // With the list cleared, 1000 picks must land near fixed weights. The ranges center on
        // 400, 200, 250 and 150 for packages 16 to 19, which is 40, 20, 25 and 15 percent.
        PackageDatas.alllist.Clear();
        int[] counts = new int[20];
        for (int i = 0; i < 1000; i++) counts[PackageDatas.RandomTopPackage()]++;
        Assert.InRange(counts[16], 340, 460);
        Assert.InRange(counts[17], 150, 250);
        Assert.InRange(counts[18], 200, 300);
        Assert.InRange(counts[19], 110, 190);
    }

    [Fact]
    public void ChangePackagesHidesPackage1AndFreesItsDependents()
    {
        Game.Start();
        // Package 14 is off by default. With isChangePackages set, package 1 is hidden, and
        // packages 8 and 14 become available without it.
        Assert.False(Available(14));
        PackageData.isChangePackages = true;
        Assert.False(Available(1));
        Assert.True(Available(8));
        Assert.True(Available(14));
    }
}
