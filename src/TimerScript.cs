    using UnityEngine;
	using UnityEngine.UI;

/// <summary>
/// Counts Timing down to mm:ss only while IsReady is set. Setting RestartTimer reloads TimeLimit on
/// the next frame.
/// </summary>
public class TimerScript : MonoBehaviour {

	public float Timing;
	public bool RestartTimer;
	public float TimerForMinutes;
	public float TimerForSeconds;

	void Start () 
	{
	
		RestartTimer = false;

	}

	void Update () {

		// In slow motion the display is still refreshed but time does not count down, so the clock
		// stands still.
		if(Parameters.Variables.IsReady)
		{
			//idf the timer is not meant to be  restarted
			if(RestartTimer==false)
			{
				// check if the slow motion boolean variable is false
				if(Parameters.Variables.isGameSlow==false)
				{
					//set timer as normal time in the game scene
					Timing -= Time.deltaTime;
				}	
				// set th timer of the minutes to its appropriate value of minutes
				TimerForMinutes = Mathf.Floor(Timing / 60);
				// set the timer of seconds to its appropriate value
				TimerForSeconds = Mathf.Floor(Timing % 60);
				//display the timer on the level screen of the game
				GetComponent<Text>().text=TimerForMinutes.ToString("00") + ":" + TimerForSeconds.ToString("00");
			}
		
			else
			{
			// assign the timer for the game with its default settings
			Timing=Parameters.Constants.TimeLimit;

				// the clock of the game is not to be restarted
			RestartTimer=false;

			}
		}

	}//End of Method Update 


}//End of TimerScript
