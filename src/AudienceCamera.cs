/*
 * Hides the action buttons, then glides this object to local z 0 regardless of time scale. When
 * the glide ends, it enables Camera_Script and shows the buttons again.
 */
using UnityEngine;

public class AudienceCamera : MonoBehaviour {
	public GameObject actionButtons;


	void Start () {



		actionButtons.SetActive(false);

		//start transition
		iTween.MoveTo(this.gameObject, iTween.Hash("z", 0,"delay",0.5f,"Time",5, "isLocal",true, "oncomplete","cameraScript", "oncompletetarget", this.gameObject, 
		                                           "ignoretimescale",true));

	}

	void cameraScript() {
	
		GetComponent<Camera_Script>().enabled = true;
		actionButtons.SetActive(true);
	}
	
	
	void Update () {
	

	}
}
