/*
 * Shows the level-select grid and loads the chosen level scene. Start writes 4 as the unlocked
 * count on first run, plays the animation on each unlocked tile, shows the saved total earning and
 * resets the page and level. Each frame, Update raycasts from the main camera. A press goes to
 * buttonDownFunction, and both press and release go to buttonUpExtraFunction. setButtons then
 * syncs the visible page with pageNo. The tile at index i stands for level i+1.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour 
{
	//for assigning 
	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject page1;
	public GameObject page2;
	public GameObject[] Levels; 
	public TextMesh RaceLeftText;
    public GameObject backButton;
    public GameObject nextButton;
    public GameObject loading;
	public TextMesh earning;



	public int pageNo;
	
	private RaycastHit hit;
	private Ray myRay;


	//local vars
	private int unlockLevelNum;
    public GameObject lockDialog ;
    public GameObject lockDialogOkButton;

    public int levelNum = 1;


	private int level_1_races_count = 5;
	private int level_2_races_count = 8;
	private int level_3_races_count = 10;
	// Use this for initialization
	
	void Start () 
	{
		GoogleAnalyticsV4.instance.LogScreen(Application.loadedLevelName);
		Screen.sleepTimeout = -1;
		Screen.orientation = ScreenOrientation.AutoRotation;

        // GetInt returns 0 when the key is absent, so a first run starts with 4 levels unlocked.
        if (PlayerPrefs.GetInt("UnlockedLevel") == 0)
        {
			PlayerPrefs.SetInt("UnlockedLevel",4);
            unlockLevelNum = PlayerPrefs.GetInt("UnlockedLevel");
        }
        else
        {

            unlockLevelNum = PlayerPrefs.GetInt("UnlockedLevel");
        }
		
        // Levels must hold at least UnlockedLevel entries. GameOver caps that value at 20.
        for(int i =0 ; i<PlayerPrefs.GetInt("UnlockedLevel"); i++)
            {
                 Levels[i].transform.animation.Play();
            }


		earning.text = "$ "+PlayerPrefs.GetInt("TotalEarning").ToString();  

		PlayerPrefs.SetInt("racer",0);
		pageNo = 1;
		levelNum = 1;

	
        unlockLevels(unlockLevelNum );
	}
	



	// Update is called once per frame

	void Update () 
	{

		myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		
		if (Physics.Raycast(myRay , out hit)) 
		{
			if(Input.GetMouseButtonDown(0))
			{

				buttonDownFunction(hit);
                buttonUpExtraFunction(hit);
			}

            if (Input.GetMouseButtonUp(0))
            {
               
                buttonUpExtraFunction(hit);
                
            }

		    setButtons();			
		}
        // Escape returns to vehicle selection through the same delayed load as the back button.
        if (Input.GetKey(KeyCode.Escape))
        {
            loading.SetActive(true);
            loading.transform.animation.Play();
            loading.transform.GetChild(0).animation.Play();
            StartCoroutine("waitandloadmenu");
            
        }
	}



    IEnumerator waitandload()
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel("Level"+levelNum);
    }




    /// <summary>
    /// Runs on both press and release of the mouse button.
    /// </summary>
    private void buttonUpExtraFunction(RaycastHit mhit)
    {

        if (mhit.collider.gameObject == lockDialogOkButton.gameObject)
        {
            lockDialog.SetActive(false);
        }


		if(mhit.collider.gameObject == backButton.gameObject)
		{


            loading.SetActive(true);
            loading.transform.animation.Play();
            loading.transform.GetChild(0).animation.Play();
            StartCoroutine("waitandloadmenu");
		}





    }
	
	private void buttonDownFunction(RaycastHit mhit)
	{
		
		for(int i=0 ; i < Levels.Length ; i++)
		{
			
			// setLevelDefault writes Level 1 first, and the real tile number overwrites it below.
			if(mhit.collider.gameObject == Levels[i].gameObject)
			{
                setLevelDefault();
				levelNum = i+1;
				Debug.Log("Level Number "+levelNum+" is Clicked ");

				PlayerPrefs.SetInt("Level",levelNum);
			
				// With unlockLevelNum 4, tiles 1 to 4 load their scene and tile 5 opens the lock
				// dialog. "Level" is stored in both cases.
				if(unlockLevelNum >= levelNum)
				{
                    loading.SetActive(true);
                    loading.transform.animation.Play();
                    loading.transform.GetChild(0).animation.Play();
                    StartCoroutine("waitandload");
			

				}
				else
				{
                    lockDialog.SetActive(true);
                    lockDialog.transform.animation.Play();
                    lockDialog.transform.GetChild(0).animation.Play();
                    lockDialog.transform.GetChild(1).animation.Play();
				}
				
			}
			
		}
		
		// The arrows only change pageNo, and setButtons applies it after the click within the same
		// Update.
		if(mhit.collider.gameObject == leftButton.gameObject)
		{
			
			
			
			pageNo = 1;

			
		}
		
		if(mhit.collider.gameObject == rightButton.gameObject)
		{
			
			pageNo = 2;
			
		}



		// Dismissing the lock dialog also hides the three sprites under RaceLeftText and clears
		// its text.
		if(mhit.collider.gameObject == lockDialogOkButton.gameObject)
        {
            RaceLeftText.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            RaceLeftText.gameObject.transform.GetChild(1).GetComponent<SpriteRenderer>().enabled = false;
			RaceLeftText.gameObject.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
            lockDialog.gameObject.SetActive(false);
			RaceLeftText.text = string.Empty;
           
        }


		if(mhit.collider.gameObject == backButton.gameObject)
		{
			

		}

		// Plays levelNum, which is either the last tile clicked or 1 after Start.
		if(mhit.collider.gameObject == nextButton.gameObject)
		{


			if(unlockLevelNum >= levelNum)
			{
				loading.SetActive(true);
				loading.transform.animation.Play();
				StartCoroutine("waitandplay");
				
				
			}
			else
			{
				lockDialog.SetActive(true);  
				lockDialog.transform.animation.Play();
				lockDialog.transform.GetChild(0).animation.Play();
				lockDialog.transform.GetChild(1).animation.Play();
				
			}

		}

		
	}
	
	
	
	
	void unlockLevels(int num)
	{
		
	}
	
	
	
	/// <summary>
	/// Resets the saved "Level" to 1.
	/// </summary>
	void setLevelDefault()
	{
		
		
		
		PlayerPrefs.SetInt("Level",1);
		
		for(int i=0 ; i < Levels.Length ; i++)
		{
			int lvlno = i+1;

		}
		
		
	}
	
	
	IEnumerator waitandplay()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Level"+levelNum);
		
	}


    IEnumerator waitandloadmenu()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Vehicle Selection");

    }
	
	/// <summary>
	/// pageNo 1 shows page1 and only the right arrow, 2 does the reverse, and any other value
	/// leaves the objects unchanged.
	/// </summary>
	public void setButtons()
	{
		
		if(pageNo == 1)
		{
            page1.SetActive(true);
            page2.SetActive(false);
			leftButton.SetActive(false);
			rightButton.SetActive(true);
		}
		
		if(pageNo == 2)
		{
			page1.SetActive(false);
			page2.SetActive(true);
			leftButton.SetActive(true);
			rightButton.SetActive(false);
		}
		
		
		
	}
	
	
	
}
