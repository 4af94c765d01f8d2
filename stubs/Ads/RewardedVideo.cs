// Stand-in for the rewarded-video ad network: no network is reached; a video is ready unless a
// test says otherwise.
namespace Ads
{
    public static class RewardedVideo
    {
        public static bool isReady = true;
    }
}
