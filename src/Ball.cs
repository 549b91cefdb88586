using UnityEngine;

public class Ball : MonoBehaviour {

	public GameObject owner;
	public GameObject lastBallOwner;
	public float fVertical;

	void Update () {
		// lastBallOwner keeps the last player who held the ball after it is loose.
		if (owner != null)
			lastBallOwner = owner;
	}
}
