/*
 * Forwards a rewarded-video request to AdNetwork.ShowRewardedVideo and does nothing else.
 */
using UnityEngine;

public class AdController : MonoBehaviour {

	public void ShowRewardedVideo () {
		AdNetwork.ShowRewardedVideo ();
	}
}
