/*
 * Ends the cut scene by stopping the camera's rotation tween, flagging CoreGame, and hiding the
 * tagged cut scene and this button.
 */
using UnityEngine;

public class CutSceneButton : MonoBehaviour {

	public void disableMe()
	{
		Camera.main.GetComponent<TweenRotation> ().enabled = false;
		Camera.main.GetComponent<CoreGame> ().isCutSceneEnd = true;
		if (GameObject.FindGameObjectWithTag ("CutScene") != null) {
			GameObject.FindGameObjectWithTag("CutScene").SetActive(false);
		}
		gameObject.SetActive (false);
	}

	void Update () {
	
	}
}
