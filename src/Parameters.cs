using UnityEngine;
/// <summary>
/// The script stores all variable namely constants as well as static variables.
/// </summary>
public class Parameters
{

	/// <summary>
	/// Script to store constants values that remain unchanged.
	/// </summary>
	public static class Constants
	{

	///app package name
	public static string PACKAGE_NAME = "com.example.stuntgame";
	/// <summary>
	/// Available Game States Available for Use
	/// </summary>
	public enum GAME_STATES
	{
		/// <summary>
		/// The order of these states gives their integer values, so reordering them changes any
		/// value that was stored as a number.
		/// </summary>
		In_Game,
		In_Pause,
		In_Briefing,
		In_GameOver
	}


	/// <summary>
	/// Valkue for the time limit in a level
	/// </summary>
		public static float TimeLimit;

	}// End of Constants CLass

	/// <summary>
	/// Script to store and manipulate values which change.
	/// </summary>
	public static class Variables
	{
		/// <summary>
		/// boolean value to tell when the timer in the scene may start
		/// </summary>
		public static bool IsReady = false;
		/// <summary>
		/// boolean value for slow motion
		/// </summary>
		public static bool isGameSlow = false;

		/// <summary>
		/// boolean value for sound in main menu
		/// </summary>
		public static bool Sound = false;

		/// <summary>
		/// The game state.
		/// </summary>
		public static Constants.GAME_STATES  GameState;

		/// <summary>
		/// The is game paused.
		/// </summary>
		public static bool isGamePaused = false;

		/// <summary>
		/// The player health.
		/// </summary>
		public static int PlayerHealth;

		/// <summary>
		/// The health damage.
		/// </summary>
		public static int HealthDamage;

		/// <summary>
		/// Variable used to determines if level data has loaded
		/// </summary>
		public static int Loading;

		/// <summary>
		/// The Coins collected by the player in the game
		/// </summary>
		public static int coins;

		/// <summary>
		/// Money variable used when purchasing power ups and other levels
		/// </summary>
		public static int Money=0;

		/// <summary>
		/// variable that keeps count of collected circles useful in determining when a mission is completed
		/// </summary>
		public static int CollectedCircles;

		/// <summary>
		/// Pairs with CollectedCircles. These fields are static, so they keep their values across
		/// scene loads until some code resets them.
		/// </summary>
		public static int TotalCircles;

		/// <summary>
		/// Capacity of the water tank
		/// </summary>
		public static int watertankcapacity;

		/// <summary>
		/// Counter for backflips
		/// </summary>
		public static int BackFlipCount;


	}//End of Variable Class


}//End of Game Parameters Class
