using UnityEngine;

/// <summary>
/// One coin on the board. Positions count up from its first square without wrapping; after
/// LastIndexBeforeFinalPath it is on its final path, and FinalPosition is home
/// </summary>
public class Coin : MonoBehaviour {

	public enum PawnType { Red, Blue, Yellow, Green }

	public static PawnType CurrentTurn;

	//Board values, given by the scene
	public int FirstTilePosition;
	public int LastIndexBeforeFinalPath;
	public int FinalPosition;
	public int pawnMovementShiftMovement;

	//0 while at the start
	public int CurrentTilePosition;
	public bool isOnFinalPath;
	public bool hasKilledOpponent;
	public bool TakeInput;


	public void Movement (int steps) {

		CurrentTilePosition += steps;

		if (CurrentTilePosition > LastIndexBeforeFinalPath) {
			isOnFinalPath = true;
		}

		Debug.Log (name + " moves " + steps + " to " + CurrentTilePosition);

		if (CurrentTilePosition == FinalPosition) {

			AppController.isReachedHome = true;

			Debug.Log (name + " is home");

			GameOverCheck ();
		}

		GameObject.Find ("GameManager").GetComponent<GameManager> ().AfterMovementTurnCheck (gameObject);
	}

	public void NewPawnSpawned () {

		CurrentTilePosition = FirstTilePosition;

		Debug.Log (name + " comes out on " + CurrentTilePosition);

		GameObject.Find ("GameManager").GetComponent<GameManager> ().AfterMovementTurnCheck (gameObject);
	}

	public void CoinClick () {

		Debug.Log (name + " may be clicked");
	}

	void OnMouseDown () {

		if (TakeInput) {

			GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();

			if (CurrentTilePosition <= 0) {
				NewPawnSpawned ();
			} else {
				Movement (AppController.DiceRandomNumber);
			}
		}
	}

	//The game is over when no seat, or only one of two seats or more, still has a coin to bring home
	void GameOverCheck () {

		ViewController view = GameObject.Find ("ViewController").GetComponent<ViewController> ();

		UserSelection.PlayerState[] states = { UserSelection.RedPlayerState, UserSelection.BluePlayerState, UserSelection.YellowPlayerState, UserSelection.GreenPlayerState };
		GameObject[][] coins = { view.RedCoins, view.BlueCoins, view.YellowCoins, view.GreenCoins };

		int seats = 0;
		int seatsPlaying = 0;

		for (int i = 0; i < states.Length; ++i) {

			if (states [i] != UserSelection.PlayerState.None) {

				++seats;

				for (int j = 0; j < AppController.NumOfCoins; ++j) {

					if (coins [i] [j].GetComponent<Coin> ().CurrentTilePosition < coins [i] [j].GetComponent<Coin> ().FinalPosition) {
						++seatsPlaying;
						break;
					}
				}
			}
		}

		if (seatsPlaying == 0 || (seatsPlaying == 1 && seats >= 2)) {

			AppController.IsGameOver = true;

			Debug.Log ("Game over");
		}
	}
}
