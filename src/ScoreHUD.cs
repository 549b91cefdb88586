using UnityEngine;

public class ScoreHUD : MonoBehaviour {
	private CoreGame inGame;
	// Use this for initialization
	void Start () {
		inGame = FindObjectOfType (typeof(CoreGame)) as CoreGame;
	}
	// Update is called once per frame
	void LateUpdate () {
		// Runs in LateUpdate so the label shows scores after this frame's updates; needs a
		// CoreGame present at Start.
		gameObject.GetComponent <UILabel>().text = inGame.score_local + " - " + inGame.score_visiting ;
	}
}
