using UnityEngine;

public class UniformColorChange : MonoBehaviour {
	
	public static float speedVal=0;
	public UISlider speedSet;
	public GameObject playerShortColor;
	private Vector3 mPos;
	// Use this for initialization
	void Start () {
		// The slider starts at zero and the shared static speedVal mirrors it.
		speedSet.value = 0;
		speedVal = speedSet.value;
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
