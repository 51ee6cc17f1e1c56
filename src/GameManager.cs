using UnityEngine;

/// <summary>
/// The level's game manager, as far as PlayerController reads it: whether the victory or the game
/// over sequence has begun, and whether the rate us pop-up is up.
/// </summary>
public class GameManager : MonoBehaviour
{
	public bool VictoryInitiated;
	public bool GameOverCheck;
	public bool RateUs;
}
