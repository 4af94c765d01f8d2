using UnityEngine;

/// <summary>
/// The reward videos of the ad network.
/// </summary>
public class VideoController : MonoBehaviour {
	public static VideoController INSTANCE = null;
	/// <summary>
	/// How many reward videos a day may be watched.
	/// </summary>
	public static int VideoCount = 5;

	void Awake(){
		INSTANCE = this;
	}

	public bool haveAnyVideoAvailable(){
		return Ads.RewardedVideo.isReady;
	}
}
