/*
 * On start, keeps the screen awake, allows auto-rotation, logs the screen view, resets six stored
 * flags to 0, and after two seconds loads the Vehicle Selection level.
 */
using UnityEngine;
using System.Collections;

public class loadgame : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// -1 equals SleepTimeout.NeverSleep.
		Screen.sleepTimeout = -1;
		Screen.orientation = ScreenOrientation.AutoRotation;
		GoogleAnalyticsV4.instance.LogScreen (Application.loadedLevelName);
		PlayerPrefs.SetInt ("LevelCB", 0);
		PlayerPrefs.SetInt ("CBGameOver", 0);
		PlayerPrefs.SetInt ("ACGameOver",0);
		PlayerPrefs.SetInt ("AdColony", 0);
		PlayerPrefs.SetInt ("saveMe", 0);
		PlayerPrefs.SetInt ("chartboost", 0);
		
		StartCoroutine ("waitandloadmenu");
	}

	
	IEnumerator waitandloadmenu (){
		yield return new WaitForSeconds(2);
		
		Application.LoadLevel("Vehicle Selection");
		
	}
}
