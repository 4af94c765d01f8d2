using UnityEngine;

/// <summary>
/// Root of the menu scene: it holds every screen and part, the tag of the current screen and
/// whether the menus take touches. Its Start shows the main menu.
/// </summary>
public class Menu : MonoBehaviour {
	public static Menu INSTANCE = null;
	public static bool isTouchable = true;

	public int currentMenuTag;

	public MenuMain mMain;
	public WeaponMasterSales mWeaponMasterSales;
	public MenuSlot mSlot;
	public MenuDailyReward mDailyReward;
	public MenuShop mShop;
	public MenuAchivement mAchivement;
	public MenuNotice mMenuNotice;
	public MenuSettings mSettings;
	public MenuFirstpage mFirstpage;
	public MenuMonthCard mMenuMonthCard;
	public MenuBg mBg;
	public BottomBar mBottomBar;
	public LoadController mLoadController;
	public MenuTopbar mTopbar;
	public GoldEffect goldEffect;
	public MenuArsenalItem mArsenalItem;
	public MenuArsenalWeapon mArsenalWeapon;
	public MenuUpgrade mUpgrade;
	public MenuArsenal mArsenal;
	public MenuDailyWeaponOffer mDailyWeaponOffer;
	public MenuEnergySales mEnergySales;
	public MenuMission mMission;
	public CameraController mCameraController;
	public MenuRecharge mMenuRecharge;
	public MenuConsume mMenuConsume;

	void Awake(){
		INSTANCE = this;
	}

	void Start(){
		// MenuMain.Show turns touch off; the end of its fade-in turns it back on.
		mMain.showEndDelegate = delegate(MenuAbs menu){
			SetTouchable(true);
		};
		mMain.Show();
	}

	public static void SetTouchable(bool touchable){
		isTouchable = touchable;
	}

	public void RefreshAll(){
		mMain.RefreshAll();
	}
}
