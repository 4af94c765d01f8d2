/*
 * Keeps the player's money, energy, video and share counters and the sale state in static fields
 * that mirror PlayerPrefs. The static constructor runs Load before any member is first used. Each
 * Update or Set method changes a field and writes it back through Save. Every key and value passes
 * through CommonTools' Base64 encoding, which LoadInt and LoadString undo.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// The player's saved state. Load reads it all back from PlayerPrefs on first use; the Update and
/// Set methods save what they change.
/// </summary>
public static class Profile
{
	public static int gold;
	public static int cash;
	public static int silver;
	/// <summary>
	/// Static initializers run before the static constructor, so this is 30 when Load uses it as
	/// Energy's default.
	/// </summary>
	public static int EnergyMax = 30;
	public static int Energy;
	public static bool isShowPackageNew = true;
	public static int dailyVideoCount;
	/// <summary>
	/// Milliseconds since 1970, as text, like lastShareTime.
	/// </summary>
	public static string lastVideoRewardTime;
	public static int shareCount;
	public static string lastShareTime;

	static Profile()
	{
		Load();
	}

	public static void UpdateGold(int change)
	{
		gold += change;
		Save("gold", gold);
	}

	public static void UpdateCash(int change)
	{
		cash += change;
		Save("cash", cash);
	}

	public static void UpdateSilver(int change)
	{
		silver += change;
		Save("silver", silver);
	}

	public static void UpdateEnergy()
	{
		Save("Energy", Energy);
	}

	public static void ResetDailyVideoRewardCount()
	{
		dailyVideoCount = 0;
		lastVideoRewardTime = "" + NoticeDatas.GetApplicationMilliSecond(NoticeDatas.ApplicationNowTime);
		Save("dailyVideoCount", dailyVideoCount);
		Save("lastVideoRewardTime", lastVideoRewardTime);
	}

	public static void UpdateBase()
	{
		Save("shareCount", shareCount);
		Save("lastShareTime", lastShareTime);
	}

	public static void SetSaleData()
	{
		// A null sale is saved as empty text, which Load turns back into null.
		Save("SaleData", SaleControl.current == null ? "" : JsonMapper.ToJson(SaleControl.current));
		Save("SaleShowStatus", JsonMapper.ToJson(SaleControl.saleShowStatus));
	}

	public static void Load()
	{
		gold = LoadInt("gold", 0);
		cash = LoadInt("cash", 0);
		silver = LoadInt("silver", 0);
		Energy = LoadInt("Energy", EnergyMax);
		dailyVideoCount = LoadInt("dailyVideoCount", 0);
		shareCount = LoadInt("shareCount", 0);
		// The strings and the JSON share one try, so if one of them throws, those after it keep
		// their former values; an unreadable SaleData leaves saleShowStatus as it was.
		try
		{
			lastVideoRewardTime = LoadString("lastVideoRewardTime", "0");
			lastShareTime = LoadString("lastShareTime", "0");
			string sale = LoadString("SaleData", "");
			SaleControl.current = sale == "" ? null : JsonMapper.ToObject<SaleData>(sale);
			SaleControl.saleShowStatus = JsonMapper.ToObject<int[]>(LoadString("SaleShowStatus", "[0,0,0,0]"));
		}
		catch (Exception e)
		{
			Debug.Log(e.StackTrace);
		}
	}

	private static void Save(string key, object value)
	{
		PlayerPrefs.SetString(CommonTools.EncodeString(key), CommonTools.EncodeString(value.ToString()));
	}

	private static int LoadInt(string key, int fallback)
	{
		// A missing key yields empty text, which fails to parse, so fallback is returned.
		return CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString(key), ""), fallback);
	}

	private static string LoadString(string key, string fallback)
	{
		return CommonTools.DecodeString(PlayerPrefs.GetString(CommonTools.EncodeString(key), CommonTools.EncodeString(fallback)));
	}
}
