/*
 * When a bike or car enters the trigger, this silences its parent's audio and shows the police
 * camera, then about 2.1 seconds later saves a 200 earning and a completed result and loads Game
 * Over.
 */
using UnityEngine;
using System.Collections;

public class Destination : MonoBehaviour {
	
	public Transform CameraPolice;
	// Use this for initialization
	void Start () 
	{
		// The earning is cleared at start so that 200 is stored only after an arrival.
		PlayerPrefs.SetInt("missionearning",0);
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.collider.tag == "bike" || col.collider.tag == "car")
		{
		StartCoroutine("PoliceStationEnter");
		col.collider.transform.parent.audio.Stop();
		}
	}
	
	 IEnumerator PoliceStationEnter()
	{
		yield return new WaitForSeconds(0.1f);
		CameraPolice.gameObject.SetActive(true);
		yield return new WaitForSeconds(2f);
		PlayerPrefs.SetInt("missionearning",200);
		PlayerPrefs.SetString("GameOver","LevelCompleted");
		Application.LoadLevel("Game Over");
	}
}
