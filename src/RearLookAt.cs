/*
 * Each frame, turns this object to face directly away from target, using local positions, which
 * assumes both share a parent.
 */
using UnityEngine;

public class RearLookAt : MonoBehaviour {
	public Transform target;
	// Update is called once per frame
	void Update () {
		Vector3 vectorToTarget = transform.localPosition - target.localPosition;
		Quaternion lookRotation = Quaternion.LookRotation (vectorToTarget);
		transform.localRotation = lookRotation;	
	}
}
