using UnityEngine;

public class DancingGirlsManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		startDancing ();	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void startDancing(){
		// Range with int bounds excludes the max, so value is 1, 2 or 3; every child needs clips
		// dance_1 to dance_3.
		int value = UnityEngine.Random.Range (1, 4);
		// All children get the same dance number so they move in sync.
		for(int i = 0; i < transform.childCount; i++){
			GameObject current = transform.GetChild(i).gameObject;
			current.GetComponent<Animation>().Play("dance_"+value);
		}
	}
}
