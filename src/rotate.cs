using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Adds 2 degrees about z every frame, so spin speed follows frame rate.
		Vector3 Rot = transform.localEulerAngles;
		Rot.z += 2;
    	transform.localEulerAngles = Rot;
	}
}
