using UnityEngine;

public class rotateCar : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GoogleAnalyticsV4.instance.LogScreen (Application.loadedLevelName);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, -0.2f, 0);
	}
}
