// Stand-in for the ad network's SDK: no ad is served and no reward is paid. It logs and records
// what would be on screen: whether the banner shows and how many rewarded videos were asked for.
using UnityEngine;

public static class AdNetwork
{
	public static bool bannerShown;
	public static int rewardedVideosAsked;

	public static void ShowBanner ()
	{
		bannerShown = true;
		Debug.Log ("ad network: banner shown");
	}

	public static void HideBanner ()
	{
		bannerShown = false;
		Debug.Log ("ad network: banner hidden");
	}

	public static void ShowRewardedVideo ()
	{
		rewardedVideosAsked++;
		Debug.Log ("ad network: rewarded video asked for; none is served");
	}
}
