using UnityEngine;

public class translate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * 1.5f * Time.deltaTime);
	}
}
