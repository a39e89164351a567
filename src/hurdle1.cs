/*
 * When something tagged car or bike hits this object, it activates Prefabb, shows Crash after 0.2
 * s, then 0.5 s later stores "Crashed" under "GameOver" and loads the Game Over scene.
 */
using UnityEngine;
using System.Collections;

public class hurdle1 : MonoBehaviour {
	
	
	public Transform Crash;
	public GameObject Prefabb;
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds (0.2f);
		Crash.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetString("GameOver","Crashed");
		Application.LoadLevel("Game Over");
	}

	void OnCollisionEnter(Collision coll)
	{

		if(coll.gameObject.tag == "car" || coll.gameObject.tag == "bike"){
			Prefabb.SetActive(true);
			// Each qualifying collision starts another copy of this sequence.
			StartCoroutine("wait");

				}


	}
}
