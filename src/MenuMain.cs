/*
 * Drives the main menu screen: its buttons open other menus through the Menu singleton, play a
 * click sound and set which package buttons are visible. Show fades the panel in, starts the daily
 * reward check and refreshes the package buttons, and Hide fades it out. The tweener calls ShowEnd
 * or HideEnd by name when a fade ends, and these pass the menu to the delegates inherited from
 * MenuAbs. Update handles the Escape key and syncs the notice badge every frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class MenuMain : MenuAbs{
	public const int MTag = 0;
	public static bool isShown = false;
	
	public UIPanel panel;
	public TweenUIPanels panelTweener;
	public GameObject newNotice;
	public GameObject newPackage;
	public GameObject btnMoreGame;
	public GameObject btnShare;
	public GameObject btnDragonpakcage;
	public GameObject btnCakraPackage;
	public GameObject btnDeathPackage;
	public GameObject btnTopPackage;
	public UIGrid leftGrid;
	public UIGrid rightGrid;
	public UIGrid shareMoreGrid;

	/// <summary>
	/// Only a positive top package index shows its button, so an index of 0 hides it. The share and
	/// more-game row is flagged for a layout pass because either button may just have been hidden.
	/// </summary>
	void Start(){
		int topPackage = PackageDatas.RandomTopPackage();
		btnTopPackage.SetActive(topPackage>0);
		
		btnMoreGame.SetActive(ChinaConfigure.HaveMoreGame);
		btnShare.SetActive(ChinaConfigure.HaveShare);
		shareMoreGrid.repositionNow = true;
	}
	
	/// <summary>
	/// Fetches the index again instead of reusing the one from Start. Clearing
	/// Profile.isShowPackageNew keeps the badge off whenever RefreshAll runs.
	/// </summary>
	public void TopPackageClick(){
		int topPackage = PackageDatas.RandomTopPackage();
		Menu.INSTANCE.mWeaponMasterSales.packageIndex = topPackage;
		Menu.INSTANCE.mWeaponMasterSales.Show();
		AudioManager.INSTANCE.Play("UI/button1");
		Profile.isShowPackageNew = false;
		newPackage.SetActive(false);
	}

	public void SlotClick(){
		Menu.INSTANCE.mSlot.Show();
	}

	
	
	private void CheckDailyReward(){
		DailyRewardData.Load(new Action(CheckDailyRewardEnd),new Action(CheckDailRewardFailed));
	}

	/// <summary>
	/// On a new day the daily reward menu opens itself, flagged as automatic, unless it is already
	/// active. In every other case, and on load failure, the main menu sales launch instead, so one
	/// check never starts both.
	/// </summary>
	private void CheckDailyRewardEnd(){
		if(DailyRewardData.IsNextDay && !Menu.INSTANCE.mDailyReward.gameObject.activeSelf){
			MenuDailyReward.isAutoShow = true;
			Menu.INSTANCE.mDailyReward.Show();			
		}
		else{
			NewPromotion.LauchMainMenuSales();
		}
	}

	private void CheckDailRewardFailed(){
		NewPromotion.LauchMainMenuSales();
	}

	
	/// <summary>
	/// A negative index opens the shop's package page at once; otherwise the promotion for that
	/// index runs first and the page opens from its callback.
	/// </summary>
	public void PackagesClick(){
		int packageIndex = PackageDatas.RandomTopPackage();
		if(packageIndex<0){
			Menu.INSTANCE.mShop.ShowPackage();
		}
		else{
			NewPromotion.TopPackageSales(packageIndex,delegate(){
				Menu.INSTANCE.mShop.ShowPackage();			
			});
		}
		AudioManager.INSTANCE.Play("UI/button1");
	}

	
	public void TrophiesClick(){
		Menu.INSTANCE.mAchivement.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}

	public void ClickNotice(){
		MenuNotice.chooseShow = NoticeType.GAME_STATUS;
		Menu.INSTANCE.mMenuNotice.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}
	
	public void ClickDragonPackage()
	{
		Menu.INSTANCE.mWeaponMasterSales.packageIndex = PackageDatas.PK_JingYuManTang;
		Menu.INSTANCE.mWeaponMasterSales.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}
	
	public void ClickCakraPackage()
	{
		Menu.INSTANCE.mWeaponMasterSales.packageIndex = PackageDatas.PK_MengHuanJinLun;
		Menu.INSTANCE.mWeaponMasterSales.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}

	public void ClickComplain()
	{
		MenuNotice.chooseShow = NoticeType.COMPLAIN;
		Menu.INSTANCE.mMenuNotice.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}
	public void ClickDeathPackage()
	{
		Menu.INSTANCE.mWeaponMasterSales.packageIndex = PackageDatas.PK_SiShen;
		Menu.INSTANCE.mWeaponMasterSales.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}
	
	/// <summary>
	/// The file name is not used; the result is forwarded by SendMessage, so the receiving method
	/// must be named exactly Recieve.
	/// </summary>
	private void ShareSuccess(string fname){
		CIOSRoot.INSTANCE.gameObject.SendMessage("Recieve","share_finish");
	}

	public void ClickMoreGame(){
		AudioManager.INSTANCE.Play("UI/button1");
		ActivityMessage.INSTANCE.SendClickRequest("MOREGAME",AndroidUtil.acitivity,null,null,null);
	}

	public void ClickShare(){
		Debug.LogError("Share Click");
		AudioManager.INSTANCE.Play("UI/button1");
		string fname = CaptureImage.INSTANCE.fileName;
		ActivityMessage.INSTANCE.SendClickRequest("SHARE,"+fname,AndroidUtil.acitivity,new Action<string>(ShareSuccess),null,null);
	}

	public override void BackClick(){
		Debug.Log("Back Click");
		ActivityMessage.INSTANCE.SendClickRequest("EXIT",AndroidUtil.acitivity,null,null,new Action<string>(delegate(string s) {
			AndroidExitBox.Show();
		}));
	}
	
	/// <summary>
	/// Each of the three buttons stays visible only when its package index is in the available
	/// list; both grids are repositioned afterwards so their layout follows the new visibility.
	/// </summary>
	public void RefreshGunPack()
	{				
		bool haveDragonPackage = false;
		bool haveCakraPackage = false;
		bool haveDeathPackage = false;
		List<PackageData> availablePackages = PackageDatas.GetAvailablePackages();
		foreach(PackageData data in availablePackages){
			if(data.packageIndex == PackageDatas.PK_JingYuManTang){
				haveDragonPackage = true;
			}
			else if(data.packageIndex == PackageDatas.PK_MengHuanJinLun){
				haveCakraPackage = true;
			}
			else if(data.packageIndex == PackageDatas.PK_SiShen){
				haveDeathPackage = true;
			}
		}
		
		btnDragonpakcage.SetActive(haveDragonPackage);
		btnCakraPackage.SetActive(haveCakraPackage);
		btnDeathPackage.SetActive(haveDeathPackage);
		leftGrid.Reposition();
		rightGrid.Reposition();
	}

	public void OptionsClick(){
		Menu.INSTANCE.mSettings.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}

	public void PlayClick(){
		Menu.INSTANCE.mMain.Hide();
		Menu.INSTANCE.mFirstpage.Show();
		Menu.INSTANCE.mBg.Hide();
		Menu.INSTANCE.mBottomBar.bMain.Hide();
		Menu.INSTANCE.mBottomBar.bFirstpage.Show();
		AudioManager.INSTANCE.Play("UI/button1");
	}

	/// <summary>
	/// callWhenFinished names a method on eventReceiver, so renaming ShowEnd stops the show from
	/// completing. The daily reward check runs on every Show.
	/// </summary>
	override public void Show(){
		base.Show();
		Menu.SetTouchable(false);
		gameObject.SetActive(true);
		panelTweener.from = 0;
		panelTweener.to = 1;
		panelTweener.ResetFactor();
		panelTweener.ResetStart();
		panelTweener.eventReceiver = gameObject;
		panelTweener.callWhenFinished = "ShowEnd";
		panelTweener.Play(true);
		
		CheckDailyReward();
		isShown = true;

		RefreshAll();

	}
	/// <summary>
	/// Fading from the panel's current alpha lets a hide during the fade in continue from where it
	/// is instead of jumping to full.
	/// </summary>
	override public void Hide(){
		panelTweener.from = panel.alpha;
		panelTweener.to = 0;
		panelTweener.ResetFactor();
		panelTweener.ResetStart();
		panelTweener.eventReceiver = gameObject;
		panelTweener.callWhenFinished = "HideEnd";
		panelTweener.Play(true);
	}
	
	override public int TAG{
		get{return MTag;}
	}
	
	public void ShowEnd(){
		if(showEndDelegate != null){
			showEndDelegate(this);
		}
	}
	
	public void HideEnd(){
		gameObject.SetActive(false);
		if(hideEndDelegate != null){
			hideEndDelegate(this);
		}
	}
	
	
	/// <summary>
	/// Both callbacks remove the loader added here, so the load indicator is balanced on success
	/// and on failure.
	/// </summary>
	public void DailyRewardClick(){
		Menu.INSTANCE.mLoadController.AddLoader();
		DailyRewardData.Load(new Action(LoadDailyRewardEnd),new Action(LoadDailyRewardFailed));
	}

	private void LoadDailyRewardEnd(){
		if(!Menu.INSTANCE.mDailyReward.gameObject.activeSelf){
			Menu.INSTANCE.mDailyReward.Show();
		}
		Menu.INSTANCE.mLoadController.RemoveLoader();
	}
	
	private void LoadDailyRewardFailed(){
		Menu.INSTANCE.mLoadController.RemoveLoader();
		Toast.Show("无法获得每日奖励数据",5);
	}
	
	
	public void MailClick(){
		MailController.SendMail();
	}
	
	/// <summary>
	/// Escape counts only when touch is on, no tutorial runs and this menu is current. An open
	/// message box gets the back press first; otherwise the exit request starts.
	/// </summary>
	private void Update(){
		if(Input.GetKeyDown(KeyCode.Escape) && Menu.isTouchable && !Constants.isTutorial && Menu.INSTANCE.currentMenuTag == MTag){
			if(MessageBox.INSTANCE.rootObj.activeSelf){
				MessageBox.INSTANCE.BackClick();
			}
			else{
				BackClick();
				AudioManager.INSTANCE.Play("UI/back");
			}
		}
		
		newNotice.SetActive(NoticeDatas.HaveNewNotice);
	}
	
	/// <summary>
	/// RefreshGunPack runs only while the object is active in the hierarchy. This method only ever
	/// hides the package badge, never shows it.
	/// </summary>
	public void RefreshAll(){
		if(gameObject.activeInHierarchy){
			RefreshGunPack();
		}
		
		if(!Profile.isShowPackageNew){
			newPackage.SetActive(false);
		}
	}
	
	
}
