using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// This script controls play buttons in the scene "LevelSelectionScene" It loads the appopriate level whenever a button is pressed, differnet
/// levels can be selected.
/// </summary>

public class LevelSelectionScript : MonoBehaviour {

	/// <summary>
	/// Indexed from zero, so Level[n-1] holds the panel for "Level"+n; Start and next() touch
	/// indexes up to 14, so the array needs fifteen entries.
	/// </summary>
	public GameObject[] Level;
	public GameObject Locked;
	public Slider LoadingBar;
	public GameObject LoadingScreen;
	public bool BGSound=true;
	/// <summary>
	/// Counts from one, not zero: after Start it equals the number shown, and
	/// Level[selectedlevel-1] is the panel on screen.
	/// </summary>
	int selectedlevel;
	int fcount;

	// Use this for initialization
	void Start () 
	{
		// Make sure time in scene is normal.
		Time.timeScale=1;
		// Make sure the system knows level is not being loaded as yet
		Parameters.Variables.Loading = 0;
		// Make sure the loading screen is shown properly
		LoadingScreen.GetComponent<RectTransform> ().sizeDelta = GetComponent<RectTransform> ().sizeDelta;
		// Make sure the first level is properlly displayed in the scene
		Level [0].GetComponent<RectTransform>().sizeDelta = GetComponent<RectTransform>().sizeDelta;
		// Make sure that the first level is already unlocked
		PlayerPrefs.SetInt ("Level1", 1);
		// Make sure the loading screen is not visible in the scene view
		LoadingScreen.SetActive (false);
		//Make sure that the first level is active
		Level [0].SetActive (true);

		// for loop that checks what levels have already been unlocked from a user's previous game
		for (int i = 1; i < 15; i++) 
		{
			// pick one level
			Level [i].GetComponent<RectTransform> ().sizeDelta = GetComponent<RectTransform> ().sizeDelta;

			// check inf the level is already unlocked
			if (PlayerPrefs.HasKey ("Level" + i)) 
			{
				// The loop only reads keys Level1 to Level14, so an unlocked Level15 never moves
				// the starting panel. With Level1 to Level3 unlocked, the loop ends with Level[2]
				// shown and selectedlevel at 3.
				if (PlayerPrefs.GetInt ("Level" + i) == 1) 
				{
					// Level1 is the first panel, so there is no earlier panel to hide; without
					// this check Level[i-2] would be read at index -1.
					if (Level [i - 1].name != "Level1") {
						Level [i - 2].SetActive (false);
					}
					// Unlock the level
					Level [i-1].SetActive (true);
					// Moves forward once for each unlocked level in order, so the picker opens on
					// the highest level reached.
					selectedlevel++;
				}
			}
		}

		// check if the sound is already on in the main menu
		if (PlayerPrefs.GetInt ("sound") == 1) 
		{
			// start the background music
			GetComponent<AudioSource> ().Play ();
		} 
		// check if the sound was switched off in the main menu
		else if (PlayerPrefs.GetInt ("sound") == 0) 
		{
			// pause the background sound
			GetComponent<AudioSource> ().Pause ();
		}
	}

	/// <summary>
	/// Delay the loading of levels for 3 seconds
	/// </summary>
	/// <returns>The actual level selected.</returns>
	IEnumerator waitforloading()
	{
		// The wait lets Update fill the loading bar. Update adds one every second frame, so at 60
		// fps the bar reaches about 90 in three seconds.
		yield return new WaitForSeconds (3);
		// check if this is the last level
		if (PlayerPrefs.GetInt ("CurrentLevel") >= 11) 
		{
			// load level 1
			Application.LoadLevel ("Level1");

		}
		else
		{
		// load
		Application.LoadLevel("Level"); 
		}
	}

	/// <summary>
	/// Handles pressed buttons.
	/// Each of the levels has a case statement in the switch statement
	/// </summary>
	/// <param name="btn">Button received from the UI.</param>
	public void StartLevel(Button btn)
	{
		// Cases match the button GameObject's name, so renaming a button in the scene quietly
		// disconnects it.
		switch (btn.name) {

		// Every level case does the same thing apart from the number written to CurrentLevel,
		// which the level scene and Retry read.
		case "Level1":

			// set the level that the user will load
			PlayerPrefs.SetInt("CurrentLevel", 1);
			// Make sure the loading screen is shown first 
			LoadingScreen.SetActive(true); 
			// to show the loading bar
			LoadingBar.gameObject.SetActive(true);
			// start the process of loading
			StartCoroutine(waitforloading());
			break;

		case "Level2":
			PlayerPrefs.SetInt("CurrentLevel", 2);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level3":
			PlayerPrefs.SetInt("CurrentLevel", 3);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level4":
			PlayerPrefs.SetInt("CurrentLevel", 4);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level5":
			PlayerPrefs.SetInt("CurrentLevel", 5);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());
			break;

		case "Level6":
			PlayerPrefs.SetInt("CurrentLevel", 6);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level7":
			PlayerPrefs.SetInt("CurrentLevel", 7);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level8":
			PlayerPrefs.SetInt("CurrentLevel", 8);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());
			break;

		case "Level9":
			PlayerPrefs.SetInt("CurrentLevel", 9);
			LoadingBar.gameObject.SetActive(true);
			LoadingScreen.SetActive(true); 
			StartCoroutine(waitforloading());

			break;

		case "Level10":
			PlayerPrefs.SetInt("CurrentLevel", 10);
			LoadingScreen.SetActive(true);
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());
			break;

		case "Level11":
			PlayerPrefs.SetInt("CurrentLevel", 11);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level12":
			PlayerPrefs.SetInt("CurrentLevel", 12);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level13":
			PlayerPrefs.SetInt("CurrentLevel", 13);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());

			break;

		case "Level14":
			PlayerPrefs.SetInt("CurrentLevel", 14);
			LoadingScreen.SetActive(true); 
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());
			break;

		case "Level15":
			PlayerPrefs.SetInt("CurrentLevel", 15);
			LoadingScreen.SetActive(true);
			LoadingBar.gameObject.SetActive(true);
			StartCoroutine(waitforloading());
			break;

		// This loads "MainMenu", while the Escape key in Update loads "MainMenuScene"; both names
		// must exist in the build settings.
		case "Back":
			Application.LoadLevel ("MainMenu");
			break;

		case "next":
			next ();
			break;

		case "previous":
			previous ();
			break;




		}// End of Switch statement

	}// End of StartLevel
	/// <summary>
	/// Displays the next level in the Level Selection Scene user interface
	/// </summary>
	void next ()
	{
		// Stops at fifteen so that Level[selectedlevel] never goes past the last panel.
		if(selectedlevel!=15)
		{
			// The panel for the next level is always shown. When that level is locked, its first
			// child, used here as the play control, is hidden and the Locked overlay is shown.
			if (PlayerPrefs.GetInt ("Level" + (selectedlevel + 1)) == 1) 
			{
				Locked.SetActive (false);
				Level [selectedlevel - 1].SetActive (false);
				Level [selectedlevel].SetActive (true);
				Level [selectedlevel].transform.GetChild (0).gameObject.SetActive (true);
				selectedlevel++;

			}
			else
			{
				Locked.SetActive (true);
				Level [selectedlevel].transform.GetChild (0).gameObject.SetActive (false);
				Level [selectedlevel - 1].SetActive (false);
				Level [selectedlevel].SetActive (true);
				selectedlevel++;

			}
		}

	}


	/// <summary>
	/// To display the previously selected level in the Level Selection Scene user interface
	/// </summary>
	void previous ()
	{
		// Stops at one so that Level[selectedlevel-2] never goes below zero.
		if(selectedlevel!=1)
		{
			// This mirrors next(): the panel is always shown, and only its first child and the
			// Locked overlay depend on the unlock key.
			if (PlayerPrefs.GetInt ("Level" + (selectedlevel - 1)) == 1) 
			{

				Locked.SetActive (false);
				Level [selectedlevel - 1].SetActive (false);
				Level [selectedlevel - 2].SetActive (true);
				Level [selectedlevel - 2].transform.GetChild (0).gameObject.SetActive (true);
				selectedlevel--;

			}
			else
			{
				Locked.SetActive (true);
				Level [selectedlevel-2].transform.GetChild (0).gameObject.SetActive (false);
				Level [selectedlevel - 1].SetActive (false);
				Level [selectedlevel - 2].SetActive (true);
				selectedlevel--;
			}
		}


	}

	/// <summary>
	/// The bar counts frames rather than time, so how fast it fills depends on the frame rate.
	/// </summary>
	void Update () 
	{
		// Increase the frame count by 1. The frame count value is used hereunder 
		fcount++;

		// check if the frame count can be divided by 2, the loading bar is less than 100 and that the loading screen is active
		if (fcount % 2 == 0 && LoadingBar.value < 100 && LoadingScreen.activeSelf) 
		{
			// Increase the value of the loading bar by 1
			LoadingBar.value++;
		}

		// go back to the main menu when the back key is pressed
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// This runs in every state, even while a level is loading, and it replaces the pending
			// load.
			Application.LoadLevel ("MainMenuScene");

		}


	}//End of Update()


}//End of LevelSelectionScript
