/*
 * Hands out one cached object per weapon name. Its properties read and write PlayerPrefs on every
 * access, under keys built from that name, so the object holds nothing in memory but the name.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A weapon of the player's: whether it is owned and which texture it wears, saved per weapon.
/// </summary>
public class ProfileGunData
{
	private static Dictionary<string, ProfileGunData> datas = new Dictionary<string, ProfileGunData>();

	private string gunName;

	public static ProfileGunData GetGunData(string gunName)
	{
		if (!datas.ContainsKey(gunName))
		{
			datas[gunName] = new ProfileGunData();
			datas[gunName].gunName = gunName;
		}
		return datas[gunName];
	}

	public bool isOwned
	{
		// A weapon counts as owned only when the saved value decodes to 1; a missing or unreadable
		// entry counts as 0.
		get { return CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("GunOwned" + gunName), ""), 0) == 1; }
		set { PlayerPrefs.SetString(CommonTools.EncodeString("GunOwned" + gunName), CommonTools.EncodeString<int>(value ? 1 : 0)); }
	}

	public int texture
	{
		get { return CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("GunTexture" + gunName), ""), 0); }
		set { PlayerPrefs.SetString(CommonTools.EncodeString("GunTexture" + gunName), CommonTools.EncodeString<int>(value)); }
	}
}
