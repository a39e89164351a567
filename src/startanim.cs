using UnityEngine;
using System.Collections;

public class startanim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		StartCoroutine ("StarterAnim");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator StarterAnim (){
		
		yield return new WaitForSeconds (3f);
		transform.gameObject.SetActive (false);
	}
}
