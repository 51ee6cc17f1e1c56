using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Explicit values start at 1, so a default-initialized ControlMode of 0 matches neither member.
/// </summary>
public enum ControlMode
{
	simple = 1,
	touch = 2
}
// Algorithm PLayer Controller 
/**************************************************************************

1) Initialize variables and objects used in the game scene 
2) Set the instructions, pause game and loading objects to the size of the canvas object
3) Make sure the loading screen and level arrow objects are inactive
4) Show the instructions screen object and set the variables instructions to true and isGamePaused to false
5) When the escape button/key is pressed while the instructions are not shown and no victory or game over has begun
   (a) Check if the game is not paused
   if (a.) true, call the method StartAdMob() and the method LoadInterstitial(), set the variables isGamePaused to true,
   Time.timeScale to 0, the pause screen as active, the variable pause to true, and pause the audio of the player
   motorbike and the main camera
   else resume, set the variables isGamePaused to false, call the method StopAdMob(), show level arrow or not depending 
   on the current level, set Time.timeScale to 1, hide the pause screen, set the Pause variable to false
   and play the player motorcycle's and the main camera's audio if sound is on

6) perform a GamePlayButtons() when a button has been pressed
   (a) if the button pressed is the Pause button, call a method ShowPause() 
   (b) If Retry button is pressed, make a call to the method Retry()
   (c) if Home button is pressed , call the method Home()
   (d) if the Resume button is pressed, call the method Resume()
   (e) if a buttpon labelled Yes is pressed, call the method RateUs()
   (f) If a button labelled No is pressed call the method NoRateUs()
   (g) If a button with the label Next is pressed, call the method Home()
   (h) if a button with a label called play is pressed, call the method Play()
**************************************************************************/

/// Method ShowPause
	/**************************************************************************
1) Set the Parameters.Variables value isGamePaused to true and the Pause boolean variable to true
2) Set the value of Time.timeScale to zero
3) Set the object Arrow that is used to indicate the present level as inactive
4) Make a call to the method StartAdMob() and LoadInterstitial()
5) Set the pause screen as visible in the scene
6) pause the audio source of the player motorbike
7) And call the method AudioSource.Pause() for the main camera as well
	*************************************************************************/

/// Method NoRateUs()
/**************************************************************************
1) Set the boolean variable Rateus in GameManager's script to false
**************************************************************************/

/// Method RateUs()
/**************************************************************************
1) Open the app store where the game's rating can be adjusted
2) Set the boolean variable Rateus in GameManager's script to false
3) Set the player preference RateUs  to 1
**************************************************************************/


/// Method Retry()
/**************************************************************************
1) Set the loading screen as visible
2) reload from the first level if the current level is greater than 10
   else
   reload the current
**************************************************************************/

/// Method Home()
/**************************************************************************
1) Load the level selection scene
**************************************************************************/

/// Method Resume()
/**************************************************************************
1) Set the global parameters value isGamePaused as false
2) Make a call to the method StopAdMob()
3) If the current level is NOT 21
   Show level arrow
4) Set the time.timescale value to 1
5) Make the pause screen inactive
6) Make Pause as false
7) if the global sound boolean variable is true
   (a) play the main camera sound 
   (b) play the player motorcycle sound
**************************************************************************/

/// Method Play()
/**************************************************************************
1) Set the time.timeScale value to 1
2) Hide the instructions screen
3) Set the boolean variable instructionsOn to false
4) If the current level is not level 21
   Show Level Arrow
5) Call the method StopAdMob()
6) If the global sound variable is true
   (a) Play the main camera audio
   (b) Play the player's motorcycle audio
**************************************************************************/

// End of algorithm 

/// <summary>
/// This script allows certain object forexample the pause,loading and instructions screens to be resized and fit properly into the screen irrespective
/// of the aspect ratios of the device being used. Button clicks are processed in the GamePlayButtons method so that in the game user can perform actions
/// like leaving the instructions, retrying a level, going to the level selection and also resuming a game.
/// </summary>
public class PlayerController : MonoBehaviour {

	public GameObject Player;
	public GameObject Instructions;
	public GameObject GamePause;
	public GameObject LoadingScreen;
	public GameObject canvas;
	public GameObject Arrow;
	public GameObject GameManager;
	public GameObject MainCamera;
	public GameObject Motorbike2;


	/// <summary>
	/// These flags are reset in Start because a reloaded scene gets a fresh instance.
	/// </summary>
	bool firewater=false;
	bool lights=false;
	bool instructionsOn = false;
	bool Pause = false;

	/**
       * Method to initialize and set the variables values at the start of the game.
       */
	void Start () 
	{
		// Time stays frozen while the instructions screen is up; Play() sets it back to 1.
		Time.timeScale=0;
		if(PlayerPrefs.GetInt("SelectedBike")==2)
		{
			Player.SetActive(false);
			// From here on Player refers to the second bike, so every later audio call goes to the
			// bike that is active.
			Player=Motorbike2;
			Player.SetActive(true);
		}
		Player.GetComponent<AudioSource>().Pause();
		MainCamera.GetComponent<AudioSource>().Pause();

		LoadingScreen.GetComponent<RectTransform>().sizeDelta=canvas.GetComponent<RectTransform>().sizeDelta;
		Instructions.GetComponent<RectTransform> ().sizeDelta = canvas.GetComponent<RectTransform> ().sizeDelta;
		GamePause.GetComponent<RectTransform> ().sizeDelta = canvas.GetComponent<RectTransform> ().sizeDelta;
		LoadingScreen.SetActive (false);
		firewater=false;
		Pause = false;
		lights = false;
		Arrow.SetActive(false);
		Parameters.Variables.isGamePaused = false;
		Instructions.SetActive (true);
		instructionsOn = true;
	
	}//End of Method Start

	void Update ()
	{ 
		// Escape does nothing while instructions are shown or after victory or game over has
		// begun, so the end-of-level screens cannot be covered by the pause screen.
		if (Input.GetKeyDown (KeyCode.Escape))
			if (!instructionsOn) 
		    {
				if(!GameManager.GetComponent<GameManager>().VictoryInitiated && !GameManager.GetComponent<GameManager>().GameOverCheck)
				{
			if (!Pause) 
			{
				// This is the same sequence as ShowPause. Keep the two in step so Escape and the
				// Pause button leave the same state behind.
				AdMob.StartAdMob ();
				LeadBoltWrapper.LoadInterstitial ();
				Parameters.Variables.isGamePaused = true;
				Player.GetComponent<AudioSource> ().Pause ();
				Arrow.SetActive(false);
				Time.timeScale = 0;
				GamePause.SetActive (true);
				Pause = true;
				MainCamera.GetComponent<AudioSource> ().Pause ();

			}
			else if (Pause) 
			{
					
				// This is the same sequence as Resume(). Sound is played again only if the global
				// setting is on.
				Parameters.Variables.isGamePaused = false;
					AdMob.StopAdMob();
				// Level 21 never shows the guide arrow.
				if(PlayerPrefs.GetInt("CurrentLevel")!=21)
				{
					Arrow.SetActive(true);
				}
				Time.timeScale = 1;
				GamePause.SetActive (false);
				Pause = false;
				if(Parameters.Variables.Sound)
				{
					Player.GetComponent<AudioSource> ().Play ();
				MainCamera.GetComponent<AudioSource> ().Play ();
				}
			}

		}
	}
}//End of Update method
   	
	/// <summary>
	/// Method to carry out actions according to the pressed button.
	/// </summary>
	/// <param name="button">Button received from the UI.</param>
	public void GamePlayButtons(Button button)  
	{
		// As in the menus, cases match the button object names in the scene.
		switch(button.name)
		{
			//Handles the pause button
			//call the show pause method
		case "Pause":
			ShowPause();
			break;

			//Retry a level
		case "Retry":
			Retry();
			break;

			//Go to the level selection
		case "Home":
			Home();
			break;

			//Resume a game
		case"Resume":
			Resume();
			break;

		case "Yes":
			RateUs();
			break;

		case "No":
			NoRateUs();
			break;

		// "Next" goes back to level selection instead of loading the next level.
		case "Next":
			Home();
			break;

		case "Play":
			Play();
			break;



				
		}// End of Switch
	}//End of Method GamePlayButtons

	/// <summary>
	/// If the rate us pop up screen is visible and No Button is pressed.
	/// </summary>
	void NoRateUs()
	{
		GameManager.GetComponent<GameManager>().RateUs = false;
	}

	/// <summary>
	/// Handles the pressing of the yes button on the rateus screen.
	/// </summary>
	void RateUs()
	{
		Application.OpenURL("market://details?id=" + Parameters.Constants.PACKAGE_NAME);
		GameManager.GetComponent<GameManager>().RateUs = false;
		PlayerPrefs.SetInt("RateUs",1);
	}

	/// <summary>
	/// Handles the show pause method.
	/// </summary>
	void ShowPause()
	{
		Parameters.Variables.isGamePaused = true;
		Pause = true;
		Time.timeScale = 0;
		Arrow.SetActive(false);
		AdMob.StartAdMob ();
		LeadBoltWrapper.LoadInterstitial();
		Time.timeScale = 0;
		GamePause.SetActive (true);
		Player.GetComponent<AudioSource>().Pause();
		MainCamera.GetComponent<AudioSource> ().Pause ();


	}

	/// <summary>
	/// Handles the retry button which reloads the level scene through Unity's scene management system.
	/// </summary>
	void Retry()
	{
		LoadingScreen.SetActive (true);
		// Levels above 10 reload the "Level1" scene and lower ones reload "Level". This is the
		// same split as in the level picker's loader, where the boundary is written as >= 11.
		if(PlayerPrefs.GetInt("CurrentLevel")>10)
		{
			Application.LoadLevel("Level1");
		}
		else
		{
			Application.LoadLevel("Level");
		}

	}

	/// <summary>
	/// Method to handle pressed button which loads and displays the Level Selection Scene in the game.
	/// </summary>
	void Home()
	{
		Application.LoadLevel ("LevelSelectionScene");
	}

	/// <summary>
	/// Method to handle the boolean value of GameIsPaused and also make sure that button functionality after
	/// a game has been paused is turned off.
	/// </summary>
	void Resume()
	{
		Parameters.Variables.isGamePaused = false;
		AdMob.StopAdMob();
		if(PlayerPrefs.GetInt("CurrentLevel")!=21)
		{
			Arrow.SetActive(true);
		}
		Time.timeScale = 1;
		GamePause.SetActive (false);
		Pause = false;
		if(Parameters.Variables.Sound)
		{
			MainCamera.GetComponent<AudioSource> ().Play ();
			Player.GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Handles the play button which starts the game time and hides the instructions
	/// </summary>
	void Play()
	{
		Time.timeScale = 1;
		Instructions.SetActive(false);
		instructionsOn = false;
		Parameters.Variables.IsReady = true;
		if(PlayerPrefs.GetInt("CurrentLevel")!=21)
		{
			Arrow.SetActive(true);
		}
		AdMob.StopAdMob();
		if(Parameters.Variables.Sound)
		{
			MainCamera.GetComponent<AudioSource>().Play();
			Player.GetComponent<AudioSource>().Play();
		}
	}
		
	

}//End of PlayerControllerClass
