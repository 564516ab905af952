/*
 * Drives the game through the simulated player loop instead of the engine. Load sets the four
 * seats, builds the scene with Program.BuildScene and runs the queued Start calls. Each test then
 * sets coin positions directly, hands GameManager a known roll and clicks objects by name through
 * PlayerLoop.Click. Because the rules and turn state live in static fields, each test begins by
 * resetting them.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static UserSelection.PlayerState;

// The game keeps its state in static fields: the tests of this one class run one at a time, and
// each starts from the default rules.
public class GameTests {

	/// <summary>
	/// xUnit makes a new instance for each test, so these resets run before every test.
	/// </summary>
	public GameTests () {
		AppController.MustKillAnOpponent = false;
		AppController.SixAlsoBringsCoinOut = true;
		AppController.SixGivesAnotherTurn = true;
		AppController.TurnOnKilling = true;
		AppController.TurnOnReachingHome = true;
		AppController.isCoinKilled = false;
		AppController.isReachedHome = false;
	}

	//Builds the scene as the start does and runs the Start calls
	static GameManager Load (UserSelection.PlayerState red, UserSelection.PlayerState blue, UserSelection.PlayerState yellow, UserSelection.PlayerState green) {
		UserSelection.RedPlayerState = red;
		UserSelection.BluePlayerState = blue;
		UserSelection.YellowPlayerState = yellow;
		UserSelection.GreenPlayerState = green;
		Program.BuildScene ();
		// A single Step runs every waiting Start call, because Step drains the whole starting
		// queue before it returns; anything Start schedules stays queued.
		PlayerLoop.Step ();
		return GameObject.Find ("GameManager").GetComponent<GameManager> ();
	}

	static Coin C (string name) {
		return GameObject.Find (name).GetComponent<Coin> ();
	}

	static void Place (string name, int position) {
		C (name).CurrentTilePosition = position;
		// Matches what Movement would set. For example, Yellow's LastIndexBeforeFinalPath is 27 +
		// 49 = 76, so position 79 puts a Yellow coin on its final path.
		C (name).isOnFinalPath = position > C (name).LastIndexBeforeFinalPath;
	}

	//A person's roll with a known number, as the dice's click and animation give it
	static void Roll (GameManager manager, int number) {
		// Clears the flag as the dice's OnMouseDown would, but skips the animation and the random
		// number so the roll is known.
		AppController.isDiceReadyToRoll = false;
		manager.TurnFlowDiceRolled (number);
	}

	static bool Shown (string name) {
		// Find skips inactive objects, so a deactivated dice or glow counts as hidden.
		return GameObject.Find (name) != null;
	}

	[Fact]
	public void StartGivesRedTheFirstTurnAndPassesAnEmptySeat () {
		GameManager manager = Load (Human, Cpu, None, Cpu);
		Assert.Equal (Coin.PawnType.Red, Coin.CurrentTurn);
		Assert.True (AppController.isDiceReadyToRoll);
		Assert.True (manager.DiceRed.GetComponent<Collider2D> ().enabled);
		Assert.False (manager.DiceBlue.GetComponent<Collider2D> ().enabled);
		Assert.False (manager.DiceYellow.GetComponent<Collider2D> ().enabled);
		Assert.False (manager.DiceGreen.GetComponent<Collider2D> ().enabled);

		Load (None, Human, Cpu, None);
		Assert.Equal (Coin.PawnType.Blue, Coin.CurrentTurn);
		Assert.True (Shown ("DiceBlue") && Shown ("BlueGlow"));
		Assert.False (Shown ("DiceRed") || Shown ("RedGlow"));
	}

	[Fact]
	public void DiceRollsOnceOnAClickWhileItWaits () {
		// A computer's dice is shown and the roll flag is up at the start, but its collider is off.
		Load (Cpu, Human, None, None);
		// With the collider off, Click only logs, so OnMouseDown never clears the flag.
		PlayerLoop.Click ("DiceRed");
		Assert.True (AppController.isDiceReadyToRoll);

		Load (Human, Cpu, None, None);
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		// Captures Debug.Log output so the rolls can be counted; finally restores the console even
		// if an assertion fails.
		Console.SetOut (log);
		try {
			// Zeroed so the range check below can only pass if a new roll was stored.
			AppController.DiceRandomNumber = 0;
			PlayerLoop.Click ("DiceRed");
			// The second click finds isDiceReadyToRoll already false, so no second animation is
			// scheduled.
			PlayerLoop.Click ("DiceRed");
			Assert.False (AppController.isDiceReadyToRoll);
			// Runs the clip event that is due 0.5 later on the simulated clock, which calls
			// DiceRolled.
			PlayerLoop.Step ();
			Assert.InRange (AppController.DiceRandomNumber, 1, 6);
			// Runs on until Red needs a person again.
			while (PlayerLoop.Step ()) {
			}
		} finally {
			Console.SetOut (console);
		}
		Assert.Single (Regex.Matches (log.ToString (), "DiceRed rolled"));
	}

	[Fact]
	public void PersonMovesAnOfferedCoin () {
		GameManager manager = Load (None, Human, Cpu, None);
		Place ("BlueCoin1", 70);
		Place ("BlueCoin3", 20);
		Roll (manager, 1);
		// Blue's FinalPosition is 14 + 56 = 70, so a roll of 1 would overshoot and the click
		// leaves this coin where it is.
		PlayerLoop.Click ("BlueCoin1");
		Assert.Equal (70, C ("BlueCoin1").CurrentTilePosition);

		PlayerLoop.Click ("BlueCoin2");
		// OnMouseDown calls AnimationAndInputOff before the coin moves, which is why BlueCoin3 no
		// longer takes input.
		Assert.Equal (14, C ("BlueCoin2").CurrentTilePosition);
		Assert.Equal (Coin.PawnType.Blue, Coin.CurrentTurn);
		Assert.True (AppController.isDiceReadyToRoll);
		Assert.False (C ("BlueCoin3").TakeInput);

		Roll (manager, 1);
		PlayerLoop.Click ("BlueCoin3");
		Assert.Equal (21, C ("BlueCoin3").CurrentTilePosition);
	}

	[Fact]
	public void ComputerTakesACaptureOverTheOtherMoves () {
		GameManager manager = Load (Cpu, Human, None, None);
		// 19 + 1 puts RedCoin1 on square 20, where BlueCoin1 stands. RedCoin3 at 56 is one step
		// from Red's home at 57.
		Place ("RedCoin1", 19);
		Place ("RedCoin3", 56);
		Place ("BlueCoin1", 20);
		manager.TurnFlowDiceRolled (1);
		Assert.Equal (20, C ("RedCoin1").CurrentTilePosition);
		Assert.Equal (0, C ("BlueCoin1").CurrentTilePosition);
		Assert.Equal (0, C ("RedCoin2").CurrentTilePosition);
		Assert.Equal (56, C ("RedCoin3").CurrentTilePosition);
	}

	[Fact]
	public void LandingOnAnotherColoursCoinSendsItToTheStart () {
		GameManager manager = Load (Human, Human, Human, Human);
		// 24 + 3 = 27. Green's 79 is above the shift of 52 and not past its
		// LastIndexBeforeFinalPath of 89, so it also maps to square 79 - 52 = 27.
		Place ("RedCoin1", 24);
		Place ("BlueCoin1", 27);
		Place ("GreenCoin1", 79);
		// Yellow's 79 is on its final path, where no coin is captured.
		Place ("YellowCoin1", 79);
		Roll (manager, 3);
		PlayerLoop.Click ("RedCoin1");
		Assert.Equal (0, C ("BlueCoin1").CurrentTilePosition);
		Assert.Equal (0, C ("GreenCoin1").CurrentTilePosition);
		Assert.Equal (79, C ("YellowCoin1").CurrentTilePosition);
		Assert.True (C ("RedCoin1").hasKilledOpponent);
		Assert.Equal (Coin.PawnType.Red, Coin.CurrentTurn);
		Assert.True (AppController.isDiceReadyToRoll);
	}

	[Fact]
	public void NextSeatSkipsEmptySeatsAndSeatsAllHome () {
		GameManager manager = Load (Human, None, Human, Human);
		for (int i = 1; i <= 4; ++i) {
			// Yellow's FinalPosition is 27 + 56 = 83, so every Yellow coin is home.
			Place ("YellowCoin" + i, 83);
		}
		Place ("RedCoin1", 10);
		Roll (manager, 3);
		PlayerLoop.Click ("RedCoin1");
		Assert.Equal (Coin.PawnType.Green, Coin.CurrentTurn);
		Assert.True (Shown ("DiceGreen") && Shown ("GreenGlow") && AppController.isDiceReadyToRoll);
		Assert.False (Shown ("DiceRed"));
	}

	[Fact]
	public void LastCoinHomeOfOneOfTwoSeatsEndsTheGame () {
		GameManager manager = Load (Human, Human, None, None);
		AppController.TurnOnReachingHome = false;
		for (int i = 1; i <= 3; ++i) {
			Place ("RedCoin" + i, 57);
		}
		// 54 + 3 = 57 brings Red's last coin home. That leaves only Blue playing out of two seats,
		// which meets GameOverCheck's end condition.
		Place ("RedCoin4", 54);
		Roll (manager, 3);
		PlayerLoop.Click ("RedCoin4");
		Assert.True (AppController.IsGameOver);
		Assert.Equal (Coin.PawnType.Red, Coin.CurrentTurn);
		Assert.False (Shown ("DiceBlue") || AppController.isDiceReadyToRoll);
	}

	[Fact]
	public void ComputersPlayAWholeGameToTheEnd () {
		Load (Cpu, Cpu, Cpu, Cpu);
		while (!AppController.IsGameOver && PlayerLoop.Step ()) {
		}
		Assert.True (AppController.IsGameOver);
	}

	[Fact]
	public void NoCoinToMovePassesTheTurnAfterTheDelay () {
		GameManager manager = Load (Human, Human, None, None);
		// Every Red coin is at the start and the roll is not a six, so no coin is offered.
		Roll (manager, 3);
		Assert.False (C ("RedCoin1").TakeInput);
		Assert.Equal (Coin.PawnType.Red, Coin.CurrentTurn);
		PlayerLoop.Step ();
		Assert.Equal (Coin.PawnType.Blue, Coin.CurrentTurn);
	}

	static bool Offered (int position, int roll, bool hasKilledOpponent = false) {
		GameManager manager = Load (Human, Human, None, None);
		Place ("RedCoin1", position);
		C ("RedCoin1").hasKilledOpponent = hasKilledOpponent;
		Roll (manager, roll);
		return C ("RedCoin1").TakeInput;
	}

	[Fact]
	public void OfferedCoinsFollowTheRules () {
		// Each case traces Red's bounds of 50 and 57. For example, 55 + 2 reaches home exactly, 55
		// + 3 overshoots, and 48 + 4 enters the final path, which is blocked until the coin has
		// made a capture.
		Assert.True (Offered (0, 6));
		Assert.True (Offered (55, 2));
		Assert.False (Offered (55, 3));

		AppController.MustKillAnOpponent = true;
		Assert.False (Offered (48, 4));
		Assert.True (Offered (48, 4, true));

		AppController.SixAlsoBringsCoinOut = false;
		Assert.False (Offered (0, 6));
	}

	[Fact]
	public void ComputerLandsExactlyHomeBeforeBringingACoinOut () {
		GameManager manager = Load (Cpu, Human, None, None);
		Place ("RedCoin1", 56);
		manager.TurnFlowDiceRolled (1);
		// 56 + 1 lands exactly on Red's FinalPosition of 57.
		Assert.Equal (57, C ("RedCoin1").CurrentTilePosition);
		Assert.Equal (0, C ("RedCoin2").CurrentTilePosition);
	}

	static bool GoesAgain (int position, int roll) {
		GameManager manager = Load (Human, Human, None, None);
		Place ("RedCoin1", position);
		Roll (manager, roll);
		PlayerLoop.Click ("RedCoin1");
		return Coin.CurrentTurn == Coin.PawnType.Red;
	}

	[Fact]
	public void ExtraTurnsFollowTheRules () {
		// 10 + 6 tests the six rule and 54 + 3 = 57 tests reaching home. The second pair turns
		// both rules off.
		Assert.True (GoesAgain (10, 6));
		Assert.True (GoesAgain (54, 3));

		AppController.SixGivesAnotherTurn = false;
		AppController.TurnOnReachingHome = false;
		Assert.False (GoesAgain (10, 6));
		Assert.False (GoesAgain (54, 3));
	}
}
