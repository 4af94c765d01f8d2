using UnityEngine;

/// <summary>
/// The player's progress on a map, as saved.
/// </summary>
public class ProfileStgData
{
	public static int currentBlock = 0;

	private int mapIndex;

	public static ProfileStgData GetStgData(int mapIndex)
	{
		ProfileStgData data = new ProfileStgData();
		data.mapIndex = mapIndex;
		return data;
	}

	/// <summary>
	/// The last finished mission of that line on this map.
	/// </summary>
	public int GetIndex(CMissionName line)
	{
		return CommonTools.DecodeStringToInt(PlayerPrefs.GetString(CommonTools.EncodeString("StgIndex" + mapIndex + line), ""), 0);
	}
}
