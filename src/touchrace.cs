/*
 * Handles race touch input and the pause menu. A countdown ticks once a second and ends by setting
 * the stored race flag to 1. Each frame, every touch is raycast from the camera, and the collider
 * hit, by touch phase, writes PlayerPrefs flags (race, camChange, wheeling, Gear, zoom), which are
 * the state this class shares. The pause button freezes time and shows the dialog, whose three
 * children resume, restart the level or return to vehicle selection after a one-second delay.
 */
using UnityEngine;
using System.Collections;

public class touchrace : MonoBehaviour {
	public Camera Camra;
	private RaycastHit hit;
	private Ray myRay;
	public Touch touch;
	public TextMesh _CountDown;
	public AudioClip adioCountDown;
	public Transform pauseDialog;
	public Transform pausebutton;
	public Transform pauseBackGround;
	private int  myTouchCount;
	public Transform perfectSwitch;
	public Transform goodSwitch;
	public Transform poorSwitch;
	public Transform head;
	public AudioClip adio;
	/// <summary>
	/// Decremented before display, so the first tick shows 2 rather than 3.
	/// </summary>
	private int _count = 3;
	static bool addFlag = true;

	void Start(){
		
		// Clears flags left from a previous run before the countdown starts.
		PlayerPrefs.SetInt("race",0);
		PlayerPrefs.SetInt("Gear",0);
		PlayerPrefs.SetInt("WrongGearDecreaseSpeed", 0);
		PlayerPrefs.SetInt("wheeling",0);
		// First tick after 1 s, then every second until countDownTick cancels it.
		InvokeRepeating("countDownTick", 1, 1);

	}

	/// <summary>
	/// Ticks show 2, 1, GO!; the fourth tick (count -1) enables racing, hides the label and cancels
	/// all invokes on this behaviour.
	/// </summary>
	void countDownTick(){

		_count--;
		if(_count > 0){
			
			_CountDown.text = _count.ToString();
			
		}else if(_count == 0){
			_CountDown.text = "GO!";
		}else{

			PlayerPrefs.SetInt("race",1);
			_CountDown.gameObject.SetActive(false);
			CancelInvoke();
		}



	}
	void Update () {

		
			
			// Each finger is handled on its own; a touch that hits no collider is ignored.
			for(int i=0 ; i < Input.touchCount ; i++){
				touch = Input.GetTouch(i);
				
				
				myRay = Camra.ScreenPointToRay(touch.position);
				if (Physics.Raycast (myRay, out hit)) {
					// On press, race sets 1 and reverse sets -1; Gear starts wheeling with a
					// sound; pause dialog children dim to 30% alpha as feedback.
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						if (hit.collider.tag == "cambutton") {
							PlayerPrefs.SetInt("camChange",1);
						}//end of touch.tag
						
						if (hit.collider.tag == "race") {
							PlayerPrefs.SetInt("race",1);
						}//end of touch.tag
						if (hit.collider.tag == "reverse") {
							PlayerPrefs.SetInt("race",-1);
						}
						
						
						if (hit.collider.name == "Gear") {
							
							PlayerPrefs.SetInt("wheeling",1);
							audio.PlayOneShot (adio);
							
						}				

							// Pressing pause shows an interstitial and the dialog; time is frozen
							// only on release.
							if(hit.collider.transform == pausebutton){
							AdMediator.showInterstitial();
							pauseDialog.gameObject.SetActive(true);

						}
							if(hit.collider.transform == pauseDialog.GetChild(0)){
								(pauseDialog.GetChild(0)).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
							}
							
							if(hit.collider.transform == pauseDialog.GetChild(1)){
								(pauseDialog.GetChild(1)).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);
								}
								
								if(hit.collider.transform == pauseDialog.GetChild(2)){
								(pauseDialog.GetChild(2)).GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.3f);

								}

					}//end of touch.began
					
					// A finger held still keeps writing its flag every frame it stays stationary.
					if (Input.GetTouch (i).phase == TouchPhase.Stationary) {
						if (hit.collider.name == "Gear") {

							PlayerPrefs.SetInt("wheeling",1);

						}
						
						if (hit.collider.tag == "race") {
							PlayerPrefs.SetInt("race",1);
						}//end of touch.tag
						if (hit.collider.tag == "reverse") {
							PlayerPrefs.SetInt("race",-1);
						}


				}//end of touch.stationary
					// Release or cancel clears the held flags; both race and reverse return race
					// to 0.
					if (Input.GetTouch (i).phase == TouchPhase.Ended || Input.GetTouch (i).phase == TouchPhase.Canceled) {
						if (hit.collider.tag == "cambutton") {
							PlayerPrefs.SetInt("camChange",0);
						}//end of touch.tag
						
						if (hit.collider.tag == "race") {
							PlayerPrefs.SetInt("race",0);
						}//end of touch.tag
						// Releasing Gear also zeroes zoom and Gear.
						if (hit.collider.name == "Gear") {

							PlayerPrefs.SetInt("wheeling",0);
							PlayerPrefs.SetFloat("zoom",0);
							PlayerPrefs.SetInt("Gear",0);
						
						}
						if (hit.collider.tag == "reverse") {
							PlayerPrefs.SetInt("race",0);
						}

						
						// The head's first child plays headerAni; an hs-tagged collider plays
						// headerAni 1.
						if(hit.collider.gameObject == head.GetChild (0).gameObject){

							head.animation.Play("headerAni");
						}
						if (hit.collider.tag == "hs") {
							
							head.animation.Play("headerAni 1");
						}
						if(hit.collider.transform == pausebutton){
							// WaitForSeconds uses scaled time and would never finish at 0, so each
							// dialog button sets timeScale back to 1 before its delayed coroutine
							// runs.
							Time.timeScale = 0;
							pauseDialog.gameObject.SetActive(true);
							pauseBackGround.gameObject.SetActive(true);
						}
						// Child 0 resumes, child 1 restarts, child 2 returns to the menu; each
						// restores full alpha and plays the dialog animation.
						if(hit.collider.transform == pauseDialog.GetChild(0)){
							Time.timeScale = 1; 
							pauseDialog.animation.Play();
							StartCoroutine ("waitandresume" );
							(pauseDialog.GetChild(0)).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1f);

						}
						
						if(hit.collider.transform == pauseDialog.GetChild(1)){
							Time.timeScale = 1; 
							StartCoroutine ("waitandloadrestart" );
							pauseDialog.animation.Play(); 
								(pauseDialog.GetChild(1)).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1f);
								}
								
								if(hit.collider.transform == pauseDialog.GetChild(2)){
							pauseDialog.animation.Play();
							Time.timeScale = 1;
							
							StartCoroutine ("waitandloadmenu" );

								(pauseDialog.GetChild(2)).GetComponent<SpriteRenderer>().color = new Color(1,1,1,1f);

								}

				
				}//end of touch.ended

			}
		}
		
	}//end of update
	/// <summary>
	/// After one second hides the dialog and its background.
	/// </summary>
	IEnumerator waitandresume (){
		yield return new WaitForSeconds (1);
		pauseDialog.gameObject.SetActive (false);
		pauseBackGround.gameObject.SetActive (false);
		StopCoroutine ("waitt_RE");
	}
	IEnumerator waitandloadmenu (){
		yield return new WaitForSeconds (1);
		Application.LoadLevel("Vehicle Selection");
	}
	IEnumerator waitandloadrestart (){
		yield return new WaitForSeconds (1);
		// Reloads the current level by its index.
		Application.LoadLevel(Application.loadedLevel);
	}
}
