using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the main menu. The "Yes" button is shared by the rate and exit dialogs, and the rate flag
/// decides which one it answers.
/// </summary>
public class MainMenuScript : MonoBehaviour
{

	public GameObject soundonbutton;
	public GameObject soundoffbutton;
	public GameObject rateus;
	public GameObject ExitScreen;
	public GameObject canvas;
	public GameObject MainMenuUI;
	public GameObject BikeSelectionUI;
	public GameObject MainMenuBG;
	public Camera Maincamera;
	bool rate;
	bool AdMobDisplayed;


	/// <summary>
	/// Method that handles the pressed buttons in the main menu
	/// </summary>
	/// <param name="button">Button received from the UI.</param>
	public void PerformAction(Button button)
	{
		switch (button.name) 
		{
		// The interstitial is requested before the menu switches to the bike selection screen.
		case "Play":
			// to play an advert
			AdMob.showInterstitial();
			play ();
			break;

		case "RateUs":
			rate = true;
			Openrate ();
			break;

		// These cases look swapped but are not. The visible button shows the current state, so
		// pressing "SoundOn" turns sound off.
		case "SoundOn":
			soundoff ();
			break;

		case "SoundOff":
			soundon ();
			break;

		case "LogoButton":
			rate = true;
			Openrate ();
			break;

		// rate is set to true by the rate buttons and to false by Escape. Whichever dialog opened
		// last decides what "Yes" does.
		case "Yes":
			
			// check if this is a rating screen
		if(rate)
			{
				// Perform ratin then
				rategame	();
			}
					else
			{	
				// Exit
				exit ();
			}
			break;
		// Closes both dialogs, since one "No" serves both of them.
		case "No":
			// close the rate us and quit screens
			rateus.SetActive (false);
			ExitScreen.SetActive (false);
			break;



		}// End of Switch

	}//End of Method PerformAction


	/// <summary>
	/// Method used to exit the application
	/// </summary>
	void exit ()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Method used to open rate us screen
	/// </summary>
	void Openrate()
	{
		rateus.SetActive (true);
	}

	/// <summary>
	/// Method called right at the start to load level data and initialize game 
	/// </summary>
	void Start ()
	{
		// Make sure that the first level is already unlocked
		PlayerPrefs.SetInt ("Level1", 1);
		//Set the size of the quit screen
		ExitScreen.GetComponent<RectTransform> ().sizeDelta = canvas.GetComponent<RectTransform>().sizeDelta;
		//Set the size of the rate us screen
		rateus.GetComponent<RectTransform> ().sizeDelta = canvas.GetComponent<RectTransform>().sizeDelta;
		//Set the size of the main menu background
		MainMenuBG.GetComponent<RectTransform> ().sizeDelta = canvas.GetComponent<RectTransform>().sizeDelta;
		//Load the ad network's adverts
		AdNetwork.loadAdNetwork ();
		//An add is displayed immediately the main menu starts
		AdMob.StartAdMob ();
		//Bike with an Id of one is automatically unlocked
		PlayerPrefs.SetInt ("Bike1", 1);

		// the bike with an Id of one by default
		if (!PlayerPrefs.HasKey ("SelectedBike")) 
		{
			// These defaults are written only on first run, so saved progress and coins are never
			// reset. Bike1 and Level1, by contrast, are written on every start.
			PlayerPrefs.SetInt ("SelectedBike", 1);
		}

		// bike with an Id of two as locked by default
		if (!PlayerPrefs.HasKey ("Bike2")) 
		{
			PlayerPrefs.SetInt ("Bike2", 0);
		}

		// Make sure that the player begins with zero coins in his/her account
		if (!PlayerPrefs.HasKey ("coins")) 
		{
			PlayerPrefs.SetInt ("coins", 0);
		}

		// set the rate us screen by default to be inactive
		if (!PlayerPrefs.HasKey ("RateUs")) 
		{
			PlayerPrefs.SetInt ("RateUs", 0);
		}

		// check if sound has been switched off or on in the main menu
		if (PlayerPrefs.HasKey ("sound")) 
		{
			// check if sound is on
			if (PlayerPrefs.GetInt ("sound") == 1) 
			{
				// play the main menu background sound
				Maincamera.GetComponent<AudioSource> ().Play ();
				// assign true to the global sound variable
				Parameters.Variables.Sound = true;
				// Change the sound off button to inactive
				soundoffbutton.SetActive (false);
				// Change the sound on button to active
				soundonbutton.SetActive (true);
			}

			// check if sound is off
			else if (PlayerPrefs.GetInt ("sound") == 0) 
			{
				// pause the background music in the main menu
				Maincamera.GetComponent<AudioSource> ().Pause ();
				// change the global sound variable to false
				Parameters.Variables.Sound = false;
				// change the sound off button to active
				soundoffbutton.SetActive (true);
				// change the sound on button to inactive
				soundonbutton.SetActive (false);
			}
		} 
		else 
		{
			// play the menu background music
			Maincamera.GetComponent<AudioSource> ().Play ();
			// switch sound on in the next scene as well
			PlayerPrefs.SetInt ("sound", 1);
			// change the global music variable
			Parameters.Variables.Sound = true;
			// switch off the sound off button
			soundoffbutton.SetActive (false);
			// switch on the sound on button
			soundonbutton.SetActive (true);
		}

	}//End of Method Start


	/// <summary>
	/// Method that handles the in app quit screen.
	/// </summary>
	void Update ()
	{
		// Application.Quit may display a blank screen in the Unity editor, please use an actual android or ios device to test this
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// Escape only opens the exit dialog, and clearing rate makes "Yes" quit the game.
			ExitScreen.SetActive (true);
			rate = false;
		}

	}//End of method Update

	/// <summary>
	/// Method that activates the bike selection user interface
	/// </summary>
	void play ()
	{
		MainMenuUI.SetActive (false);
		BikeSelectionUI.SetActive (true);
	}

	/// <summary>
	/// a method that opens the game's store page where it can be rated
	/// </summary>
	void rategame()
	{
		// This market URI opens the store app on Android, and PACKAGE_NAME must match the
		// published package id.
		Application.OpenURL ("market://details?id=" + Parameters.Constants.PACKAGE_NAME);
	}

	/// <summary>
	/// Method to switch the sound off in the main menu and the player preferences. The same settings will be used in the
	/// level selection and the game scenes
	/// </summary>
	void soundoff ()
	{
		// hide the sound on button
		soundonbutton.SetActive (false);
		// show the sound off button
		soundoffbutton.SetActive (true);
		// change the global sound variable to false
		Parameters.Variables.Sound = false;
		// switch sound off in player prefferences
		PlayerPrefs.SetInt ("sound", 0);
		// pause the main menu background sound
		Maincamera.GetComponent<AudioSource> ().Pause ();
	}

	/// <summary>
	/// Method to switch the sound on in the main menu and the player preferences. The same settings will be used in the
	/// level selection and the game scenes
	/// </summary>
	void soundon ()
	{
		// hide the sound off button
		soundoffbutton.SetActive (false);
		// show the sound on button
		soundonbutton.SetActive (true);
		// Set the sound to true in player preferences
		PlayerPrefs.SetInt ("sound", 1);
		// Set the global sound variable in the parameters script to true
		Parameters.Variables.Sound = true;
		// Play the background sound in the main menu
		Maincamera.GetComponent<AudioSource> ().Play ();

	}
}
