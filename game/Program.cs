using System;
using UnityEngine;

/// <summary>
/// The start: takes the four seats, builds the scene and runs the game, reading the name of each
/// object that the player clicks
/// </summary>
public static class Program {

	public static int Main (string[] args) {

		string[] words = Enum.GetNames (typeof (UserSelection.PlayerState));
		UserSelection.PlayerState[] seats = new UserSelection.PlayerState[args.Length];
		bool isValid = args.Length == 4;

		for (int i = 0; i < args.Length; ++i) {
			int word = Array.FindIndex (words, w => w.Equals (args [i], StringComparison.OrdinalIgnoreCase));
			isValid &= word >= 0;
			seats [i] = (UserSelection.PlayerState)word;
		}

		if (!isValid || Array.TrueForAll (seats, seat => seat == UserSelection.PlayerState.None)) {
			Console.Error.WriteLine ("usage: Game RED BLUE YELLOW GREEN  (each Human, Cpu or None, at least one player)");
			return 2;
		}

		UserSelection.RedPlayerState = seats [0];
		UserSelection.BluePlayerState = seats [1];
		UserSelection.YellowPlayerState = seats [2];
		UserSelection.GreenPlayerState = seats [3];

		BuildScene ();

		//Whenever nothing is left to run, the next line names the object that the player clicks
		while (!AppController.IsGameOver) {
			if (!PlayerLoop.Step ()) {
				string line = Console.ReadLine ();
				if (line == null) {
					break;
				}
				PlayerLoop.Click (line.Trim ());
			}
		}
		return 0;
	}

	//Builds the scene as the editor would hold it; the game begins on Red
	public static void BuildScene () {

		PlayerLoop.Reset ();

		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		ViewController view = new GameObject ("ViewController").AddComponent<ViewController> ();

		view.RedCoins = Coins ("Red", 1);
		view.BlueCoins = Coins ("Blue", 14);
		view.YellowCoins = Coins ("Yellow", 27);
		view.GreenCoins = Coins ("Green", 40);

		manager.DiceRed = Dice ("DiceRed");
		manager.DiceBlue = Dice ("DiceBlue");
		manager.DiceYellow = Dice ("DiceYellow");
		manager.DiceGreen = Dice ("DiceGreen");

		manager.RedGlow = new GameObject ("RedGlow");
		manager.BlueGlow = new GameObject ("BlueGlow");
		manager.YellowGlow = new GameObject ("YellowGlow");
		manager.GreenGlow = new GameObject ("GreenGlow");

		manager.DiceBlue.SetActive (false);
		manager.DiceYellow.SetActive (false);
		manager.DiceGreen.SetActive (false);
		manager.BlueGlow.SetActive (false);
		manager.YellowGlow.SetActive (false);
		manager.GreenGlow.SetActive (false);
	}

	//The shared track has 52 squares; a coin's final path follows 49 squares after its first
	static GameObject[] Coins (string colour, int firstSquare) {

		GameObject[] coins = new GameObject[AppController.NumOfCoins];

		for (int i = 0; i < coins.Length; ++i) {
			coins [i] = new GameObject (colour + "Coin" + (i + 1));
			coins [i].AddComponent<Collider2D> ();

			Coin coin = coins [i].AddComponent<Coin> ();
			coin.FirstTilePosition = firstSquare;
			coin.LastIndexBeforeFinalPath = firstSquare + 49;
			coin.FinalPosition = firstSquare + 56;
			coin.pawnMovementShiftMovement = 52;
		}
		return coins;
	}

	static GameObject Dice (string name) {

		GameObject dice = new GameObject (name);
		dice.AddComponent<Collider2D> ();
		dice.AddComponent<Animator> ().AddClip ("new", "DiceRolled");
		dice.AddComponent<DiceAnimController> ();
		return dice;
	}
}
