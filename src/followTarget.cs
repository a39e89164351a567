/*
 * Each frame, places this object over a tagged target, also copying its rotation when this object
 * is named MYindi, which follows "car"; any other object follows "plyr".
 */
using UnityEngine;

public class followTarget : MonoBehaviour {

	private GameObject target;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.gameObject.name == "MYindi"){

			target = GameObject.FindGameObjectWithTag("car");

				}
		else{
			target = GameObject.FindGameObjectWithTag("plyr");
		}

		if ( transform.gameObject.name == "MYindi") {
			
			transform.rotation = target.transform.rotation;
		}
		// Height stays this object's own local y.
		transform.localPosition = new Vector3(target.transform.localPosition.x,transform.localPosition.y,target.transform.localPosition.z);
	}
}
