/*
 * When a collider tagged car or bike hits this object, it shows Prefabb, then Crash three seconds
 * later, then stores a crash result and loads the Game Over scene.
 */
using UnityEngine;
using System.Collections;

public class hurdle : MonoBehaviour {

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
        yield return new WaitForSeconds(3);        
        Crash.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);        
        PlayerPrefs.SetString("GameOver", "Crashed");
        Application.LoadLevel("Game Over");               
    }

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "car" || coll.gameObject.tag=="bike")
        {        
            Prefabb.SetActive(true);
            // The coroutine is started by its name, so renaming wait breaks this call without a
            // compile error.
            StartCoroutine("wait");
        }
    }
}
