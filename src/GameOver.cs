/*
 * Shows the end-of-race screen for the outcome saved under the "GameOver" PlayerPrefs key, for
 * example "Crashed" as written by hurdle1. Start logs the outcome and opens the matching panel and
 * buttons. It also adds the mission earning to the saved total and shows an interstitial ad. Each
 * frame, Update casts a ray from this object's camera through the mouse position. On a left-click
 * that hits a collider, buttonFunctions matches the hit object against the button fields and
 * starts a delayed scene load, which reads "Level" from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour 
{

	public GameObject rateus;
	public GameObject fb;
	public GameObject rate;
	public GameObject cancel;
	public AudioClip adio;

	public GameObject add;
	public GameObject crash;
	public GameObject timeUp;

	public GameObject levelComplete;

	public GameObject restartButton;
	public GameObject mainMenuButton;
	public GameObject nextButton;
	public GameObject loading;

	public TextMesh totalEarningTxt;
	public TextMesh winerRaceTimeText;
	public TextMesh MissionEarning;
	public TextMesh timeText;


	public GameObject dialog;
	public GameObject dialogYesButton;
	public GameObject dialogNoButton;

	private AudioSource mAudioSource1;
	private AudioSource mAudioSource2;
	public AudioClip gameoverclip;
	public AudioClip levelclearclip;
    public int totalEarning;
	
	private RaycastHit hit;
	private Ray myRay;


	// Use this for initialization

	void Start () 
	{


		if(PlayerPrefs.GetString("gameover")=="lose")
		{

			GoogleAnalyticsV4.instance.LogScreen("Lose = "+PlayerPrefs.GetInt("Level"));
		}




		if(PlayerPrefs.GetString("GameOver") == "LevelCompleted")
		{


			GoogleAnalyticsV4.instance.LogScreen("Win = "+PlayerPrefs.GetInt("Level"));
			// The completion panel and the rate prompt open only while "RateUs" is 0, and storing
			// 1 keeps them from opening this way on later wins.
			if(PlayerPrefs.GetInt("RateUs") == 0)
			{
				levelComplete.SetActive(true);

				rateus.SetActive(true);
				PlayerPrefs.SetInt("RateUs",1);

				PlayerPrefs.SetInt("CBGameOver",PlayerPrefs.GetInt("CBGameOver")+1);

				// The counter cycles 1, 2, 3 and is reset to 0 when it reaches 3.
				if(PlayerPrefs.GetInt("CBGameOver") == 3)
				{

					PlayerPrefs.SetInt("CBGameOver",0);
					
				}
				else if(PlayerPrefs.GetInt("chartboost") == 0)
				{
					PlayerPrefs.SetInt("chartboost",1);
					
				}
				else
				{


				}


			}

			// Unlocks the next level only when the level just won is the highest unlocked one,
			// capped at 20. For example, winning level 5 with UnlockedLevel 5 stores 6, while
			// replaying level 3 changes nothing.
			if(PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel") &&  PlayerPrefs.GetInt("UnlockedLevel") < 20)
			{

				PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel")+1);



			}

			// Level 20 gets no next button.
			if(PlayerPrefs.GetInt("Level")!=20)
			{
				nextButton.SetActive(true);
			}
			restartButton.SetActive(true);
			mainMenuButton.SetActive(true);

		

		}

		if(PlayerPrefs.GetString("GameOver") == "TimesUp")
		{
			GoogleAnalyticsV4.instance.LogScreen("TimuUp = "+PlayerPrefs.GetInt("Level"));
			timeUp.SetActive(true);
			restartButton.SetActive(true);
			mainMenuButton.SetActive(true);

		

		}
		if(PlayerPrefs.GetString("GameOver") == "Crashed")
		{
			GoogleAnalyticsV4.instance.LogScreen("Crashed= "+PlayerPrefs.GetInt("Level"));
			crash.SetActive(true);
			restartButton.SetActive(true);
			mainMenuButton.SetActive(true);

		

		}

		MissionEarning.text = "$ "+PlayerPrefs.GetInt("missionearning").ToString( );
		timeText.text = PlayerPrefs.GetString("time");

		// The total grows every time this scene starts, whatever the outcome, so the mission
		// earning must already be stored by then.
		PlayerPrefs.SetInt("TotalEarning" , PlayerPrefs.GetInt("TotalEarning")+PlayerPrefs.GetInt("missionearning"));

		totalEarningTxt.text = "$ "+PlayerPrefs.GetInt("TotalEarning").ToString();



	



		AdMediator.showInterstitial();

		


	
	}

	void Update()
	{
	
		// Requires a Camera component on this same object.
		myRay = transform.gameObject.camera.ScreenPointToRay(Input.mousePosition);


		if (Physics.Raycast(myRay , out hit)) 
		{
			if(Input.GetMouseButtonDown(0))
			{
						
							// Only a click that hits some collider reaches the button checks.
							buttonFunctions(hit);
						
			}
		}
	
	}
	IEnumerator waitandload()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Vehicle Selection");
	}

	/// <summary>
	/// Runs after buttonFunctions has already incremented "Level", so it loads the following level.
	/// </summary>
	IEnumerator waitandloadnext()
	{
		yield return new WaitForSeconds(0.8f);
		Application.LoadLevel("Level"+PlayerPrefs.GetInt("Level").ToString());
	}

	IEnumerator waitandloadrestart()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Level"+PlayerPrefs.GetInt("Level").ToString());
	}
	
	
	
	
	
	
	
	//check button clicked from raycast function
	
	private void buttonFunctions(RaycastHit mhit)
	{


		
		if(mhit.collider.gameObject == nextButton.gameObject)
		{


		
			if(PlayerPrefs.GetInt("AdColony") == 0)
			{
				PlayerPrefs.SetInt("AdColony",1);


	
			}
		
			// After incrementing, the collider is turned off so that a second click cannot
			// increment "Level" again before the scene changes.
			if(PlayerPrefs.GetInt("Level") <= 20)
			{
			
				PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level")+1);
				StartCoroutine("waitandloadnext");
				loading.SetActive(true);
				loading.transform.animation.Play();
				loading.transform.GetChild(0).animation.Play();
				nextButton.collider.enabled = false;
			}
		}

		if(mhit.collider.gameObject == restartButton.gameObject)
		{
			loading.SetActive(true);
			loading.transform.animation.Play();
			loading.transform.GetChild(0).animation.Play();
			StartCoroutine("waitandloadrestart");
			
		}

		if(mhit.collider.gameObject == mainMenuButton.gameObject)
		{
			loading.SetActive(true);
			loading.transform.animation.Play();
			loading.transform.GetChild(0).animation.Play();
			StartCoroutine("waitandload");
			
		}

		// The rate and social buttons open an external page, hide the prompt and keep "RateUs" at
		// 1.
		if(mhit.collider.gameObject == rate.gameObject)
		{

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame&hl=en");
			rateus.gameObject.SetActive(false);
			PlayerPrefs.SetInt("RateUs",1);

		}

		if(mhit.collider.gameObject == fb.gameObject)
		{
			
			Application.OpenURL("https://www.facebook.com/examplegamestudio");
			rateus.gameObject.SetActive(false);
			PlayerPrefs.SetInt("RateUs",1);
			
		}

		// Cancel hides the prompt only for this visit and does not change "RateUs".
		if(mhit.collider.gameObject == cancel.gameObject)
		{
			
			rateus.gameObject.SetActive(false);
			
		}





	}
}
