/*
 * Implements one modal dialog that serves many purposes, chosen by an integer tag, and Awake
 * publishes the instance in INSTANCE for other menus. A Show overload stores the tag, money type,
 * count, index and object; ResetLayout hides every sub-panel and switches on the one the tag needs
 * with its text and sound; ShowLayout fades and scales the box in. Clicks count only after
 * ShowEnd, gated by the confirmed flag. OKClick then charges currency or calls other menus per tag
 * and runs okAction, while CancelClick clears previews for a few tags.
 */
using UnityEngine;
using System;

[LanguageAttribute]
public class MessageBox : MenuAbs {

	/// <summary>
	/// Money types stored in mType; GetTypeChar maps them to a currency label and OKClick to the
	/// Profile update that charges them.
	/// </summary>
	public const int TYPE_CASH = 0;
	public const int TYPE_GOLD = 1;
	public const int TYPE_SILVER = 2;
	
	/// <summary>
	/// Dialog tags stored in mTag. Each selects the sub-panel in ResetLayout and the handling in
	/// OKClick and CancelClick; the values have gaps and are only compared for equality.
	/// </summary>
	public const int TAG_NOT_ENOUGH_MONEY = 0;
	public const int TAG_BUY_WEAPON = 1;
	public const int TAG_EQUIP_WEAPON = 2;
	public const int TAG_EQUIP_WEAPON_ARSENAL = 3;
	public const int TAG_BUY_ITEM = 4;
	public const int TAG_EQUIP_ITEM = 5;
	public const int TAG_NOT_EQUIP_RIGHT = 10;
	public const int TAG_BUY_FEATURE_WEAPON  = 20;
	public const int TAG_EAT_FOOD  = 30;
	public const int TAG_ENERGY_IS_FULL = 31;
	public const int TAG_ENERGY_IS_NOT_ENOUGH = 32;
	public const int TAG_LEVEL_UP = 40;
	public const int TAG_SUGGESTION = 50;
	public const int TAG_BUY_WEAPON_DAILY_OFFER = 51;
	public const int TAG_CANCEL_WEAPON_DAILY_OFFER = 52;
	public const int TAG_REWARD = 100;
	public const int TAG_UNLOCK_TEXTURE = 110;
	public const int TAG_UPGRADE_GUN_END = 120;
	public const int TAG_NEW_COMER_REWARD = 130;
	public const int TAG_RATE_LOW = 140;
	public const int TAG_REFRESH_ACTIVITY = 150;
	public const int TAG_REFRESH_MONEY = 151;
	public const int TAG_ENERGY_UPGRADE = 160;
	public const int TAG_CLEAR_CACHE = 161;
	public const int TAG_ASSIST = 162;
	public const int TAG_NOT_ENOUGH_MONEY_AND_BUY = 170;
	public const int TAG_DOWNLOAD_ASSETS = 171;
	public const int TAG_BIND_PHONE = 172;


	/// <summary>
	/// State of the current box, written by the five-argument Show and read when the player
	/// answers.
	/// </summary>
	private int mTag;
	private int mType;
	private int mCount;
	private int mIndex;
	private GameObject mObj;
	/// <summary>
	/// Cleared by Show and ShowWithMsg, set by ShowWithAction, and left as is by the five-argument
	/// Show, so SetAction has to come before that overload to take effect.
	/// </summary>
	private Action okAction;
	
	public static MessageBox INSTANCE=null;
	
	public GameObject rootObj;
	
	public TweenUIPanel panelTweener;
	public TweenScale scaleTweener;
	public Transform bgTrans;
	public CameraShakeEffect shakeEffect;
	
	public MessageBoxConfirm mConfirm;
	public MessageBoxEquipGun mEquipGun;
	public MessageBoxEquipItem mEquipItem;
	public MessageBoxConfirmClose mConfirmClose;
	public MessageBoxEatFood mEatFood;
	public MessageBoxLevelUp mLevelUp;
	public MessageBoxSuggestion mSuggestion;
	public MessageBoxReward mReward;
	public MessageBoxTextureUnlocked mTexture;
	public MessageBoxUpgradeEnd mUpgradeEnd;
	public MessageBoxNewComerReward mNewComerReward;
	public MessageBoxRateLow mRateLow;
	public MessageBoxRefreshCoolDown mCoolDown;
	public MessageBoxNoEnergy mNoEnergy;
	public MessageBoxConfirmClose mEnergyUpgrade;
	public MessageBoxNoMoney mNoBuyAndBuy;
	public MessageBoxDownloadAssets mDownloadAssets;

	/// <summary>
	/// Set by the caller before a TAG_BUY_ITEM box. MenuArsenalItem.MTag ends an arsenal item
	/// purchase, MenuEnergySales.MTag an energy purchase. Any other value still charges gold but
	/// calls neither.
	/// </summary>
	public static int BuyItemFromTag;

	/// <summary>
	/// Starts true so clicks are ignored until the first fade in completes. ShowEnd clears it and
	/// HideLayout sets it again, so a second OK or Cancel during the fade out does nothing.
	/// </summary>
	private bool confirmed = true;
	/// <summary>
	/// Extra text for the reward, texture unlock, gun upgrade and download boxes. Only ShowWithMsg
	/// assigns it; the other overloads leave it as it was.
	/// </summary>
	private string msg = string.Empty;

	public void SetAction(Action act){
		okAction = act;
	}
	
	public void Show(int messageTag, int moneyType, int moneyCount, int itemIndex){
        okAction = null;
		Show(messageTag,moneyType,moneyCount,itemIndex,null);
	}
	
	public void ShowWithMsg(int messageTag, int moneyType, int moneyCount, int itemIndex,string msg){
        okAction = null;
		this.msg = msg;
		Show(messageTag,moneyType,moneyCount,itemIndex,null);
	}
	
	public void ShowWithAction(int messageTag, int moneyType, int moneyCount, int itemIndex,Action okAction){
		this.okAction = okAction;
		Show(messageTag,moneyType,moneyCount,itemIndex,null);
	}
	
	
	/// <summary>
	/// The fields are set before ResetLayout because its switch reads them.
	/// </summary>
	public void Show(int messageTag, int moneyType, int moneyCount, int itemIndex, GameObject obj){
		mTag = messageTag;
		mType = moneyType;
		mCount = moneyCount;
		mIndex = itemIndex;
		mObj = obj;
		ResetLayout();
		ShowLayout();
	}
	
	/// <summary>
	/// Every sub-panel is switched off first so only the one the tag chooses ends up visible, and
	/// the background scale returns to its starting size.
	/// </summary>
	private void ResetLayout(){
		mNoBuyAndBuy.gameObject.SetActive(false);
		
		mConfirm.gameObject.SetActive(false);
		mEquipGun.gameObject.SetActive(false);
		
		mConfirmClose.gameObject.SetActive(false);
		mEquipItem.gameObject.SetActive(false);
		mEatFood.gameObject.SetActive(false);
		mLevelUp.gameObject.SetActive(false);
		mSuggestion.gameObject.SetActive(false);
		mReward.gameObject.SetActive(false);
		mTexture.gameObject.SetActive(false);
		mUpgradeEnd.gameObject.SetActive(false);
		mNewComerReward.gameObject.SetActive(false);
		mRateLow.gameObject.SetActive(false);
		mCoolDown.gameObject.SetActive(false);
		mNoEnergy.gameObject.SetActive(false);
		mEnergyUpgrade.gameObject.SetActive(false);
		mDownloadAssets.gameObject.SetActive(false);
		bgTrans.localScale = new Vector3(1.1f,1.1f,1);
		string title = "";
		string message = "";
		switch(mTag){
		// For silver the buy question is replaced, and OKClick sends silver to the shop's package
		// page rather than a currency page.
		case TAG_NOT_ENOUGH_MONEY:
			mConfirm.gameObject.SetActive(true);
			title = "缺少 "+ GetTypeChar(mType);
			message = "是否购买?";
			if(mType == TYPE_SILVER){
				message = "从宝箱获取";
			}
			mConfirm.SetText(title,message);
		 	AudioManager.INSTANCE.Play("Effect/error");
			break;
		case TAG_NOT_ENOUGH_MONEY_AND_BUY:
			mNoBuyAndBuy.gameObject.SetActive(true);
			mNoBuyAndBuy.SetText(mType,mCount);
		 	AudioManager.INSTANCE.Play("Effect/error");
			break;
		// Both weapon tags share this text and charge alike in OKClick, but finish in different
		// menus.
		case TAG_BUY_WEAPON:
		case TAG_BUY_WEAPON_DAILY_OFFER:
			mConfirm.gameObject.SetActive(true);
			title = "购买枪支";
			message = "花费 [ffffff]" + mCount + GetTypeChar(mType);
			mConfirm.SetText(title,message);
			break;
		case TAG_CLEAR_CACHE:
			mConfirm.gameObject.SetActive(true);
			title = "清除下载资源";
			message = "清除后需要重新下载场景枪支等资源，是否清除";
			mConfirm.SetText(title,message);
		 	AudioManager.INSTANCE.Play("Effect/error");
			break;
		case TAG_ASSIST:
			mConfirm.gameObject.SetActive(true);
			title = "协助调试";
			message = "发送你的游戏数据，协助调试";
			mConfirm.SetText(title,message);
		 	AudioManager.INSTANCE.Play("Effect/error");
			break;
		// The price is always labelled in gems here and OKClick always charges gold for this tag,
		// whatever mType holds.
		case TAG_BUY_ITEM:
			mConfirm.gameObject.SetActive(true);
			title = "购买物品";
			message = "花费 [ffffff]"+ mCount + "宝石";
			mConfirm.SetText(title,message);			
			break;
		case TAG_EQUIP_ITEM:
			mEquipItem.gameObject.SetActive(true);
			mEquipItem.itemName = Menu.INSTANCE.mArsenalItem.itemName;
			title = "装备道具";
			message = "点击以装备道具";
			mEquipItem.SetText(title,message);		
			break;
		// The weapon name comes from the upgrade menu here and from the arsenal weapon menu in the
		// next case; both use the gun panel.
		case TAG_EQUIP_WEAPON:
			mEquipGun.gameObject.SetActive(true);
			mEquipGun.weaponName = Menu.INSTANCE.mUpgrade.weaponName;
			title = "装备武器";
			message = "点击以装备武器";
			mEquipGun.SetText(title,message);
			break;
		case TAG_EQUIP_WEAPON_ARSENAL:
			mEquipGun.gameObject.SetActive(true);
			mEquipGun.weaponName = Menu.INSTANCE.mArsenalWeapon.weaponName;
			title = "装备武器";
			message = "点击以装备武器";
			mEquipGun.SetText(title,message);
			break;
		case TAG_NOT_EQUIP_RIGHT:
			mConfirmClose.gameObject.SetActive(true);
			mConfirmClose.SetText("警告","TEST","GO");
			break;
		case TAG_BUY_FEATURE_WEAPON:
			mConfirm.gameObject.SetActive(true);
			title = "购买武器";
			message = "花费 [ffffff]" + mCount + GetTypeChar(mType);
			mConfirm.SetText(title,message);
			break;
		case TAG_EAT_FOOD:
			mEatFood.gameObject.SetActive(true);
			break;
		case TAG_ENERGY_IS_FULL:
			mConfirmClose.gameObject.SetActive(true);
			title = "!!!";
			message = "体力已经补满";
			mConfirmClose.SetText(title,message);
			break;
		case TAG_ENERGY_IS_NOT_ENOUGH:
			mNoEnergy.gameObject.SetActive(true);
			break;
		// Unlike the other tags, this one changes the profile while the box is built: 3 gold is
		// added and energy is filled to EnergyMax before the player presses anything, then the top
		// bar is refreshed.
		case TAG_LEVEL_UP:
			mLevelUp.gameObject.SetActive(true);
			Profile.UpdateGold(3);
			Profile.Energy = Profile.EnergyMax;
			Profile.UpdateEnergy();
			Menu.INSTANCE.mTopbar.RefreshMoney();
			Menu.INSTANCE.mTopbar.ResetEnergy();
			Menu.INSTANCE.mTopbar.ResetExp();
			break;
		case TAG_SUGGESTION:
			mSuggestion.gameObject.SetActive(true);
			AudioManager.INSTANCE.Play("Effect/error");
			break;
		case TAG_CANCEL_WEAPON_DAILY_OFFER:
			mConfirm.gameObject.SetActive(true);
			title = "确认放弃";
			message = "每日特惠，取消后不再打折";
			mConfirm.SetText(title,message);		
			break;
		case TAG_REWARD:
			mReward.SetReward(msg);
			break;
		case TAG_UNLOCK_TEXTURE:
			mTexture.SetGun(msg , 2);
			AudioManager.INSTANCE.Play("Bg/win");
			break;
		case TAG_UPGRADE_GUN_END:
			mUpgradeEnd.gameObject.SetActive(true);
			mUpgradeEnd.Set(msg,mIndex);
			break;
		case TAG_NEW_COMER_REWARD:
			mNewComerReward.gameObject.SetActive(true);
			mNewComerReward.Show();
			break;
		case TAG_RATE_LOW:
			mRateLow.gameObject.SetActive(true);
			break;
		case TAG_REFRESH_ACTIVITY:
			mCoolDown.gameObject.SetActive(true);
			mCoolDown.Set("花费 [ffffff]"+mCount+"[-]宝石刷新活动");
			break;
		case TAG_REFRESH_MONEY:
			mConfirm.gameObject.SetActive(true);
			mConfirm.SetText("确认刷新","花费 [ffffff]"+mCount+"[-]宝石刷新刷钱关卡");
			break;
		case TAG_ENERGY_UPGRADE:
			mEnergyUpgrade.gameObject.SetActive(true);
			break;
		case TAG_DOWNLOAD_ASSETS:
			mDownloadAssets.gameObject.SetActive(true);
			mDownloadAssets.ResetState(msg);
			break;
		case TAG_BIND_PHONE:
			mConfirm.gameObject.SetActive(true);
			title = "绑定手机号";
			message = "一台设备只能绑定一个手机号，且无法解绑，请确保输入的手机号码真实有效";
			mConfirm.SetText(title,message);
		 	AudioManager.INSTANCE.Play("Effect/error");
			break;
		}

		



	}
	
	/// <summary>
	/// Returns at once while confirmed is true, which covers the fade in and any repeat click;
	/// HideLayout sets it before any tag work, so the handlers run once per box.
	/// </summary>
	public void OKClick(){
		if(confirmed)return;
		HideLayout();
		switch(mTag){
		case TAG_NOT_ENOUGH_MONEY:
			// Cash opens the cash shop, gold the gold page, and any other type the package page.
			if(mType == TYPE_CASH){
				Menu.INSTANCE.mShop.ShowCash();
			}
			else if(mType == TYPE_GOLD){
				Menu.INSTANCE.mShop.ShowGold();
			}
			else{
				Menu.INSTANCE.mShop.ShowPackage();
			}
			break;
		case TAG_NOT_ENOUGH_MONEY_AND_BUY:
			// HideEnd is called at once, so the root is deactivated without waiting for the fade
			// out to finish.
			HideEnd();
			break;
		case TAG_BUY_WEAPON:
			// The coin effect scales with the price, capped at 30, using integer division: one per
			// 100 cash, one per 3 gems, one per 2 silver. For example 2500 cash passes 25, 90 gems
			// pass 30, and 2 gems pass 0.
			if(mType == TYPE_CASH){
				Profile.UpdateCash(-mCount);
				Menu.INSTANCE.goldEffect.Show(Mathf.Min(mCount/100,30));
			}
			else if(mType == TYPE_GOLD){
				Profile.UpdateGold(-mCount);
				Menu.INSTANCE.goldEffect.ShowJewel(Mathf.Min(mCount/3,30));
			}
			else{
				Profile.UpdateSilver(-mCount);
				Menu.INSTANCE.goldEffect.ShowSilver(Mathf.Min(mCount/2,30));
			}
			Menu.INSTANCE.mTopbar.RefreshMoney();
			Menu.INSTANCE.mArsenalWeapon.BuyWeaponEnd();
			RecordUtil.recordEvent("BUY_WEAPON",Menu.INSTANCE.mArsenalWeapon.weaponName+";"+mType);
			break;
		case TAG_BUY_ITEM:
			// The gem effect count is the price capped at 10, so 4 gems pass 4 and 25 pass 10.
			// BuyItemFromTag picks which menu finishes the purchase.
			Profile.UpdateGold(-mCount);
			Menu.INSTANCE.goldEffect.ShowJewel(Mathf.Min(mCount,10));
			Menu.INSTANCE.mTopbar.RefreshMoney();
            Debug.Log(BuyItemFromTag);
            if (BuyItemFromTag == MenuArsenalItem.MTag)
            {
                Menu.INSTANCE.mArsenalItem.BuyItemEnd();
            }
            else if (BuyItemFromTag == MenuEnergySales.MTag)
            {
                Menu.INSTANCE.mEnergySales.BuyEneryEnd();
            }
		
			RecordUtil.recordEvent("BUY_ITEM",Menu.INSTANCE.mArsenalItem.itemName);
			break;
		case TAG_EQUIP_WEAPON:
			mEquipGun.HideWeapons();
			Menu.INSTANCE.mCameraController.HideCameraGun3();
			Menu.INSTANCE.mBottomBar.bUpgradeWeapon.ResetEquip();
			Menu.INSTANCE.mUpgrade.weaponInfos.SetEquip(mEquipGun.weaponName);
			break;
		case TAG_EQUIP_ITEM:
			Menu.INSTANCE.mArsenalItem.EquipItemEnd();
			break;
		case TAG_EQUIP_WEAPON_ARSENAL:
			mEquipGun.HideWeapons();
			Menu.INSTANCE.mCameraController.HideCameraGun3();
			Menu.INSTANCE.mBottomBar.bArsenalWeapon.ResetEquip();
			Menu.INSTANCE.mArsenalWeapon.weaponInfos.ResetEquip(mEquipGun.weaponName);
			break;
		case TAG_BUY_FEATURE_WEAPON:
			Profile.UpdateGold(-mCount);
			// Ceiling division keeps small positive prices above zero: 10 gems give ceil(3.33) = 4
			// where integer division would give 3, and 1 gem gives 1; the result is capped at 30.
			Menu.INSTANCE.goldEffect.ShowJewel(Mathf.Min(Mathf.CeilToInt(mCount/3f),30));
			Menu.INSTANCE.mTopbar.RefreshMoney();
			
			Menu.INSTANCE.mArsenal.arsenalFeature.BuyFeatureWeaponEnd();
			RecordUtil.recordEvent("BUY_FEATURE_WEAPON",Menu.INSTANCE.mArsenal.arsenalFeature.weaponData.WEAPON_ID);
			break;
		case TAG_ENERGY_IS_NOT_ENOUGH:
			Menu.INSTANCE.mEnergySales.Show();
			break;
		case TAG_SUGGESTION:
			Menu.INSTANCE.mMission.StartGame();
			break;
		case TAG_BUY_WEAPON_DAILY_OFFER:
			if(mType == TYPE_CASH){
				Profile.UpdateCash(-mCount);
				Menu.INSTANCE.goldEffect.Show(Mathf.Min(mCount/100,30));
			}
			else if(mType == TYPE_GOLD){
				Profile.UpdateGold(-mCount);
				Menu.INSTANCE.goldEffect.ShowJewel(Mathf.Min(mCount/3,30));
			}
			else{
				Profile.UpdateSilver(-mCount);
				Menu.INSTANCE.goldEffect.ShowSilver(Mathf.Min(mCount/2,30));
			}
			Menu.INSTANCE.mTopbar.RefreshMoney();
			
			Menu.INSTANCE.mDailyWeaponOffer.BuyWeaponEnd();
			RecordUtil.recordEvent("BUY_DAILYOFFER_WEAPON",Menu.INSTANCE.mDailyWeaponOffer.weaponName);
			break;
		case TAG_CANCEL_WEAPON_DAILY_OFFER:
			Menu.INSTANCE.mDailyWeaponOffer.Hide();
			break;
		case TAG_UNLOCK_TEXTURE:
			Menu.INSTANCE.mUpgrade.TextureClick(2);
			break;
		case TAG_UPGRADE_GUN_END:
			Menu.INSTANCE.mMission.UpgradeGunEnd(msg,mIndex);
			break;
		case TAG_EAT_FOOD:
			// Item info is refreshed only when the arsenal item menu is the current one.
			if(Menu.INSTANCE.currentMenuTag == MenuArsenalItem.MTag){
				Menu.INSTANCE.mArsenalItem.ResetInfo();
			}
			break;
		case TAG_RATE_LOW:
			MailController.SendMail();
			break;
		case TAG_REFRESH_ACTIVITY:
			Profile.UpdateGold(-mCount);
			// The clamp passes at least 1 even for a zero count and at most 30, so 45 gems pass
			// 30.
			Menu.INSTANCE.goldEffect.ShowJewel(Mathf.Clamp(mCount,1,30));
			RecordUtil.recordEvent("ACTIVITY_REFRESH",mCount+string.Empty);
			break;
		case TAG_REFRESH_MONEY:
			// A zero or negative count returns before charging and also skips okAction below.
			if(mCount <= 0){
			   return; 
			}
			Profile.UpdateGold(-mCount);
			Menu.INSTANCE.goldEffect.ShowJewel(Mathf.Clamp(mCount,1,30));			
			break;
		case TAG_DOWNLOAD_ASSETS:
			Menu.INSTANCE.RefreshAll();
			break;
		}
		// okAction runs after the tag's handling, so it sees the updated profile and menus.
		if (okAction != null) {
			okAction ();
		}
	}
	
	/// <summary>
	/// Only the equip previews, food and download tags need cleanup here; every tag just closes the
	/// box, and okAction never runs on cancel.
	/// </summary>
	public void CancelClick(){
		if(confirmed)return;
		HideLayout();
		switch(mTag){
		case TAG_NOT_ENOUGH_MONEY:
			break;
		case TAG_BUY_WEAPON:
			break;
		case TAG_EQUIP_WEAPON:
			mEquipGun.HideWeapons();
			Menu.INSTANCE.mCameraController.HideCameraGun3();
			break;
		case TAG_EQUIP_WEAPON_ARSENAL:
			mEquipGun.HideWeapons();
			Menu.INSTANCE.mCameraController.HideCameraGun3();
			break;
		case TAG_EAT_FOOD:
			if(Menu.INSTANCE.currentMenuTag == MenuArsenalItem.MTag){
				Menu.INSTANCE.mArsenalItem.ResetInfo();
			}
			break;
		case TAG_DOWNLOAD_ASSETS:
			Menu.INSTANCE.RefreshAll();
			break;
		}
	}
	
	/// <summary>
	/// Any value outside the three money types falls to the default label.
	/// </summary>
	public string GetTypeChar(int moneyType){
		switch(moneyType){
		case TYPE_CASH:
			return "金币";
		case TYPE_GOLD:
			return "宝石";
		case TYPE_SILVER:
			return "银币";
		default:
			return "c";
		}
	}
	private string GetTypeCharChinese(int moneyType){
		switch(moneyType){
		case TYPE_CASH:
			return "金币";
		case TYPE_GOLD:
			return "宝石";
		case TYPE_SILVER:
			return "银币";
		default:
			return "c";
		}
	}
	
	private void Awake(){
		INSTANCE = this;
	}
	
	/// <summary>
	/// Input stays blocked until the fade in ends; ShowEnd, named in callWhenFinished, turns it
	/// back on and opens the box to clicks.
	/// </summary>
	private void ShowLayout(){
		Menu.SetTouchable(false);
		rootObj.SetActive(true);
		panelTweener.from = 0;
		panelTweener.to = 1;
		panelTweener.ResetStart();
		panelTweener.ResetFactor();
		panelTweener.eventReceiver = gameObject;
		panelTweener.callWhenFinished = "ShowEnd";
		panelTweener.Play(true);
		
		scaleTweener.dampLog = 2;
		scaleTweener.dampShakTimes = 1;
		scaleTweener.ResetStart();
		scaleTweener.ResetFactor();
		scaleTweener.Play(true);
	}
	
	/// <summary>
	/// The fade starts from the tweener's current alpha, so hiding during the fade in carries on
	/// smoothly. HideEnd deactivates rootObj once it finishes.
	/// </summary>
	private void HideLayout(){
		confirmed = true;
		panelTweener.from = panelTweener.alpha;
		panelTweener.to = 0;
		panelTweener.ResetStart();
		panelTweener.ResetFactor();
		panelTweener.eventReceiver = gameObject;
		panelTweener.callWhenFinished = "HideEnd";
		panelTweener.Play(true);
	}
	
	public void ShowEnd(){
		confirmed = false;
		Menu.SetTouchable(true);
	}
	
	public void HideEnd(){
		rootObj.SetActive(false);
	}
	
	/// <summary>
	/// Back behaves as Cancel, so the same confirmed guard and per-tag cleanup apply.
	/// </summary>
	public override void BackClick()
	{
		CancelClick();
		AudioManager.INSTANCE.Play("UI/button2");
	}
}
