/*
 * Drives MessageBox through its Show variants and the click commands of its panels. It checks
 * which panel and text each tag shows, and what OK, Cancel, Close and Back do to cash, gold, owned
 * guns, equipped gear, energy and the shop. Results are read back from Profile, ProfileGunData and
 * PlayerPrefs, or matched in the output that the label and sound stubs print.
 */
using UnityEngine;
using Xunit;

public class MessageBoxTests
{
    private static Menu menu { get { return Menu.INSTANCE; } }
    private static MessageBox box { get { return MessageBox.INSTANCE; } }

    /// <summary>Shows the box, lets its fade-in end, then clicks.</summary>
    private static string Click(int tag, int type, int count, string click = "mConfirm OKClick")
    {
        // The last argument is always 0 here; the one second of frames lets the fade-in end,
        // because the last test shows that a click made before then is ignored.
        box.Show(tag, type, count, 0);
        Runner.Wait(1f);
        return Game.Play(click);
    }

    [Fact]
    public void EachTagShowsItsPanelAndText()
    {
        Game.Start();
        // Only these panels are checked for being the single one shown; mConfirmClose and
        // mEnergyUpgrade appear only as expected panels below.
        MessageBoxConfirm[] panels = { box.mConfirm, box.mEquipGun, box.mEquipItem, box.mEatFood, box.mLevelUp, box.mSuggestion, box.mReward,
            box.mTexture, box.mUpgradeEnd, box.mNewComerReward, box.mRateLow, box.mCoolDown, box.mNoEnergy, box.mNoBuyAndBuy, box.mDownloadAssets };
        // The expected texts come from the count 500, the fourth argument 3 and the message "M4".
        // Cases with a null label check only the panel.
        var cases = new (int tag, MonoBehaviour panel, UILabel label, string text)[]
        {
            (MessageBox.TAG_NOT_ENOUGH_MONEY, box.mConfirm, box.mConfirm.titleLabel, "缺少 宝石"),
            (MessageBox.TAG_NOT_ENOUGH_MONEY_AND_BUY, box.mNoBuyAndBuy, box.mNoBuyAndBuy.contentLabel, "还差 500宝石"),
            (MessageBox.TAG_BUY_WEAPON, box.mConfirm, box.mConfirm.contentLabel, "花费 [ffffff]500宝石"),
            (MessageBox.TAG_EQUIP_WEAPON, box.mEquipGun, box.mEquipGun.titleLabel, "装备武器"),
            (MessageBox.TAG_EQUIP_ITEM, box.mEquipItem, box.mEquipItem.titleLabel, "装备道具"),
            (MessageBox.TAG_NOT_EQUIP_RIGHT, box.mConfirmClose, box.mConfirmClose.buttonLabel, "GO"),
            (MessageBox.TAG_ENERGY_IS_FULL, box.mConfirmClose, box.mConfirmClose.buttonLabel, "OK"),
            (MessageBox.TAG_ENERGY_IS_NOT_ENOUGH, box.mNoEnergy, null, null),
            (MessageBox.TAG_REWARD, box.mReward, box.mReward.contentLabel, "M4"),
            (MessageBox.TAG_UNLOCK_TEXTURE, box.mTexture, box.mTexture.titleLabel, "M4"),
            (MessageBox.TAG_UPGRADE_GUN_END, box.mUpgradeEnd, box.mUpgradeEnd.contentLabel, "M4 3"),
            (MessageBox.TAG_NEW_COMER_REWARD, box.mNewComerReward, box.mNewComerReward.titleLabel, "新手奖励"),
            (MessageBox.TAG_REFRESH_ACTIVITY, box.mCoolDown, box.mCoolDown.contentLabel, "花费 [ffffff]500[-]宝石刷新活动"),
            (MessageBox.TAG_ENERGY_UPGRADE, box.mEnergyUpgrade, null, null),
            (MessageBox.TAG_DOWNLOAD_ASSETS, box.mDownloadAssets, box.mDownloadAssets.contentLabel, "M4"),
        };
        // Nothing is hidden between cases, so each new tag must also hide the panel of the one
        // before.
        foreach (var (tag, panel, label, text) in cases)
        {
            box.ShowWithMsg(tag, MessageBox.TYPE_GOLD, 500, 3, "M4");
            Assert.True(box.rootObj.activeSelf);
            Assert.True(panel.gameObject.activeSelf, "tag " + tag);
            foreach (MessageBoxConfirm other in panels)
            {
                Assert.True(other == panel || !other.gameObject.activeSelf, "tag " + tag + " " + other.name);
            }
            if (label != null) Assert.Equal(text, label.text);
        }
    }

    [Fact]
    public void OkChargesAndFinishesThePurchase()
    {
        Game.Start();
        Profile.UpdateCash(2000);
        Profile.UpdateGold(100);
        // A type 1 sale is set, and the weapon purchase is expected to leave SaleControl.current
        // null.
        SaleControl.SetSale(SaleControl.GenerateSale(1));
        menu.mArsenalWeapon.weaponName = "M4";
        // 2000 cash less 1500 leaves 500.
        string output = Click(MessageBox.TAG_BUY_WEAPON, MessageBox.TYPE_CASH, 1500);
        Assert.Equal(500, Profile.cash);
        Assert.True(ProfileGunData.GetGunData("M4").isOwned);
        Assert.Null(SaleControl.current);
        Assert.Contains("goldEffect/cashEffect: 15", output);
        Assert.Contains("mTopbar/cashLabel: 500", output);

        // BuyItemFromTag names the screen the purchase came from, and so what OK does: 100 gold
        // less 20 is 80.
        MessageBox.BuyItemFromTag = MenuArsenalItem.MTag;
        menu.mArsenalItem.itemName = "grenade";
        output = Click(MessageBox.TAG_BUY_ITEM, MessageBox.TYPE_CASH, 20);
        Assert.Equal(80, Profile.gold);
        Assert.Contains("goldEffect/jewelEffect: 10", output);
        // Eating food with the arsenal item screen open is expected to show a count of 1.
        box.Show(MessageBox.TAG_EAT_FOOD, 0, 0, 0);
        menu.mArsenalItem.Show();
        Runner.Wait(1f);
        Game.Play("mEatFood OKClick");
        Assert.Equal("1", menu.mArsenalItem.countLabel.text);

        MessageBox.BuyItemFromTag = MenuEnergySales.MTag;
        Profile.Energy = 0;
        // 80 less 10 is 70 gold; energy goes from 0 to its maximum, and Profile.Load shows the
        // value was saved.
        Click(MessageBox.TAG_BUY_ITEM, MessageBox.TYPE_GOLD, 10);
        Assert.Equal(Profile.EnergyMax, Profile.Energy);
        Assert.Equal("30/30", menu.mTopbar.energyLabel.text);
        Profile.Load();
        Assert.Equal(Profile.EnergyMax, Profile.Energy);

        menu.mArsenal.arsenalFeature.weaponData = new WeaponData { WEAPON_ID = "AWP" };
        // 70 less 10 leaves 60 gold.
        output = Click(MessageBox.TAG_BUY_FEATURE_WEAPON, MessageBox.TYPE_GOLD, 10);
        Assert.Equal(60, Profile.gold);
        Assert.True(ProfileGunData.GetGunData("AWP").isOwned);
        Assert.Contains("goldEffect/jewelEffect: 4", output);

        menu.mDailyWeaponOffer.Show();
        menu.mDailyWeaponOffer.weaponName = "AUG";
        // At a count of 0 the offer still grants the gun and closes its screen.
        Click(MessageBox.TAG_BUY_WEAPON_DAILY_OFFER, MessageBox.TYPE_SILVER, 0);
        Assert.True(ProfileGunData.GetGunData("AUG").isOwned);
        Assert.False(menu.mDailyWeaponOffer.gameObject.activeSelf);
    }

    [Fact]
    public void OkEquipsTheWeaponOrItem()
    {
        Game.Start();
        menu.mUpgrade.weaponName = "MP5";
        // The weapon name comes from the upgrade screen, and it is saved in the encoded form that
        // WeaponInfos.SetEquip also writes.
        Click(MessageBox.TAG_EQUIP_WEAPON, 0, 0, "mEquipGun OKClick");
        Assert.Equal("MP5", CommonTools.DecodeString(PlayerPrefs.GetString(CommonTools.EncodeString("EquippedWeapon"), "")));
        Assert.False(box.mEquipGun.weapons.activeSelf);
        Assert.False(menu.mCameraController.cameraGun3.activeSelf);
        Assert.False(menu.mBottomBar.bUpgradeWeapon.btnEquip.activeSelf);

        menu.mArsenalItem.itemName = "bloodbox";
        Click(MessageBox.TAG_EQUIP_ITEM, 0, 0, "mEquipItem OKClick");
        Assert.Equal("bloodbox", box.mEquipItem.itemName);
        Assert.Equal("bloodbox", CommonTools.DecodeString(PlayerPrefs.GetString(CommonTools.EncodeString("EquippedItem"), "")));
    }

    [Fact]
    public void LevelUpRewardsOnShowAndNotEnoughMoneyOpensTheShopPage()
    {
        Game.Start();
        Profile.Energy = 1;
        // The reward is given when the box is shown, so Cancel does not undo it: gold is 3 and
        // energy is back at the maximum.
        Click(MessageBox.TAG_LEVEL_UP, 0, 0, "mLevelUp CancelClick");
        Assert.Equal(3, Profile.gold);
        Assert.Equal(Profile.EnergyMax, Profile.Energy);
        Assert.Equal("0", menu.mTopbar.expLabel.text);

        // Each money type maps to its shop page: cash to cashPage, gold to goldPage and silver to
        // packagePage.
        var pages = new (int type, GameObject page)[] { (MessageBox.TYPE_CASH, menu.mShop.cashPage), (MessageBox.TYPE_GOLD, menu.mShop.goldPage), (MessageBox.TYPE_SILVER, menu.mShop.packagePage) };
        foreach (var (type, page) in pages)
        {
            Click(MessageBox.TAG_NOT_ENOUGH_MONEY, type, 100);
            Assert.True(menu.mShop.gameObject.activeSelf);
            Assert.True(page.activeSelf, "type " + type);
            menu.mShop.Hide();
        }
        // The not-enough-money boxes charge nothing, so gold stays at 3.
        Assert.Equal(3, Profile.gold);
    }

    [Fact]
    public void RefreshChargesUnlessThereIsNothingToPay()
    {
        Game.Start();
        Profile.UpdateGold(50);
        bool okRan = false;
        box.ShowWithAction(MessageBox.TAG_REFRESH_MONEY, MessageBox.TYPE_GOLD, 0, 0, delegate () { okRan = true; });
        Runner.Wait(1f);
        // At a count of 0, OK neither runs the action nor charges.
        Game.Play("mConfirm OKClick");
        Assert.False(okRan);
        Assert.Equal(50, Profile.gold);

        box.ShowWithAction(MessageBox.TAG_REFRESH_MONEY, MessageBox.TYPE_GOLD, 20, 0, delegate () { okRan = true; });
        Runner.Wait(1f);
        // At a count of 20 the action runs, and 50 less 20 leaves 30.
        Game.Play("mConfirm OKClick");
        Assert.True(okRan);
        Assert.Equal(30, Profile.gold);

        string output = Click(MessageBox.TAG_REFRESH_ACTIVITY, MessageBox.TYPE_GOLD, 0, "mCoolDown OKClick");
        Assert.Contains("goldEffect/jewelEffect: 1", output);
        Assert.Equal(30, Profile.gold);
    }

    [Fact]
    public void CancelCloseAndBackNeverChargeAndEarlyClicksAreIgnored()
    {
        Game.Start();
        Profile.UpdateCash(1000);
        menu.mArsenalWeapon.weaponName = "M4";
        Click(MessageBox.TAG_BUY_WEAPON, MessageBox.TYPE_CASH, 500, "mConfirm CancelClick");
        // The extra second lets the fade-out finish before the root is checked.
        Runner.Wait(1f);
        Assert.False(box.rootObj.activeSelf);
        Click(MessageBox.TAG_ENERGY_IS_FULL, MessageBox.TYPE_CASH, 500, "mConfirmClose CloseClick");
        Assert.Contains("sound: UI/button2", Click(MessageBox.TAG_BUY_WEAPON, MessageBox.TYPE_CASH, 500, "MessageBox BackClick"));
        Assert.Equal(1000, Profile.cash);

        box.Show(MessageBox.TAG_BUY_WEAPON, MessageBox.TYPE_CASH, 500, 0);
        // OK before the fade-in ends is ignored, so nothing is charged and no gun is granted.
        box.OKClick();
        Assert.Equal(1000, Profile.cash);
        Assert.False(ProfileGunData.GetGunData("M4").isOwned);
        Runner.Wait(1f);
        // Two OKs in one Play charge only once: 1000 less 500 is 500.
        Game.Play("mConfirm OKClick", "mConfirm OKClick");
        Assert.Equal(500, Profile.cash);

        Click(MessageBox.TAG_ENERGY_IS_FULL, 0, 0, "mConfirmClose OKClick");
        Assert.False(box.rootObj.activeSelf);
    }
}
