using UnityEngine;

public class AdManager : MonoBehaviour {

	/// <summary>
	/// Applies AdConstants.currentState: no banner while playing, a banner on every other screen.
	/// </summary>
	public void ChangeState () {
		if (AdConstants.currentState == AdConstants.States.OnPlaying)
			AdNetwork.HideBanner ();
		else
			AdNetwork.ShowBanner ();
	}
}
