using UnityEngine;

/// <summary>
/// Holds the rules of the game and the state that the other classes share
/// </summary>
public class AppController : MonoBehaviour {

	//Rules
	public static int NumOfCoins = 4;
	public static bool MustKillAnOpponent = false;
	public static bool SixAlsoBringsCoinOut = true;
	public static bool SixGivesAnotherTurn = true;
	public static bool TurnOnKilling = true;
	public static bool TurnOnReachingHome = true;

	//Shared state
	public static bool IsGameOver;
	public static bool isDiceReadyToRoll;
	public static int DiceRandomNumber;
	public static bool isCoinKilled;
	public static bool isReachedHome;
}
