using UnityEngine;

/// <summary>
/// Holds every coin of the board and settles captures
/// </summary>
public class ViewController : MonoBehaviour {

	public GameObject[] RedCoins;
	public GameObject[] BlueCoins;
	public GameObject[] YellowCoins;
	public GameObject[] GreenCoins;


	//Sends each coin of a colour on obj's square back to the start
	public void KillRedCoinsOn (GameObject obj) { KillOn (RedCoins, obj); }
	public void KillBlueCoinsOn (GameObject obj) { KillOn (BlueCoins, obj); }
	public void KillYellowCoinsOn (GameObject obj) { KillOn (YellowCoins, obj); }
	public void KillGreenCoinsOn (GameObject obj) { KillOn (GreenCoins, obj); }

	//Whether a coin of a colour stands on the square
	public bool IsRedCoinOn (int square) { return IsOn (RedCoins, square); }
	public bool IsBlueCoinOn (int square) { return IsOn (BlueCoins, square); }
	public bool IsYellowCoinOn (int square) { return IsOn (YellowCoins, square); }
	public bool IsGreenCoinOn (int square) { return IsOn (GreenCoins, square); }

	public void AnimationAndInputOff () {

		foreach (GameObject[] coins in new GameObject[][] { RedCoins, BlueCoins, YellowCoins, GreenCoins }) {
			for (int i = 0; i < AppController.NumOfCoins; ++i) {
				coins [i].GetComponent<Coin> ().TakeInput = false;
			}
		}
	}


	void KillOn (GameObject[] coins, GameObject obj) {

		int square = Square (obj.GetComponent<Coin> ());

		for (int i = 0; i < AppController.NumOfCoins; ++i) {

			if (StandsOn (coins [i], square)) {

				coins [i].GetComponent<Coin> ().CurrentTilePosition = 0;

				obj.GetComponent<Coin> ().hasKilledOpponent = true;
				AppController.isCoinKilled = true;

				Debug.Log (obj.name + " sends " + coins [i].name + " back to the start");
			}
		}
	}

	bool IsOn (GameObject[] coins, int square) {

		for (int i = 0; i < AppController.NumOfCoins; ++i) {
			if (StandsOn (coins [i], square)) {
				return true;
			}
		}
		return false;
	}

	static bool StandsOn (GameObject coin, int square) {

		return square > 0 && Square (coin.GetComponent<Coin> ()) == square;
	}

	//The square of the shared track a coin stands on; 0 at the start or on its final path
	static int Square (Coin coin) {

		if (coin.CurrentTilePosition <= 0 || coin.isOnFinalPath) {
			return 0;
		}
		if (coin.CurrentTilePosition > coin.pawnMovementShiftMovement) {
			return coin.CurrentTilePosition - coin.pawnMovementShiftMovement;
		}
		return coin.CurrentTilePosition;
	}
}
