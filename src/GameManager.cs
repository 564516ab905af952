/*
 * Runs the turn cycle of a four-colour board game in which each colour is seated by a human, the
 * CPU or nobody. Start clears the game-over flag and begins with Red, disabling the dice colliders
 * of CPU and empty seats. Each dice result goes into TurnFlowDiceRolled, which sets TakeInput on
 * the current colour's movable pawns. It then passes the turn after one second if none can move,
 * calls CreateAi for a CPU seat, or sends CoinClick to each movable pawn for a human seat. After a
 * move, AfterMovementTurnCheck calls the ViewController's kill methods for the other three colours
 * and either grants the same colour another roll or calls TurnUpdate, which advances Red, Blue,
 * Yellow, Green and back to Red, skipping empty or finished colours. State is shared through
 * static fields on AppController, Coin and UserSelection, and through scene objects found by the
 * names "ViewController", "DiceRed", "DiceBlue", "DiceYellow" and "DiceGreen".
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// This class is the Administrator of all the game. It Manages all the events and follows synchronously
/// If any thing wrong happened. its the responsibliyt of game manager
/// </summary>


public class GameManager : MonoBehaviour {

	//Dice For all Four Players....
	public GameObject DiceRed;
	/// <summary>
	/// TurnUpdate shows and hides these four dice by reference, but turn starts look them up again
	/// by name with GameObject.Find, which only returns active objects. The scene names must
	/// therefore match, and a dice must be active before it is looked up.
	/// </summary>
	public GameObject DiceYellow;
	public GameObject DiceBlue;
	public GameObject DiceGreen;

	/// <summary>
	/// Glow objects mark the colour whose turn it is; TurnUpdate switches all four off and then
	/// turns on only the glow of the colour that receives the turn.
	/// </summary>
	public GameObject RedGlow;
	public GameObject YellowGlow;
	public GameObject GreenGlow;
	public GameObject BlueGlow;

	/// <summary>
	/// Pawn array of the colour that CreateAi is deciding for; TurnFlowDiceRolled replaces it by
	/// reference just before each CreateAi call, and CreateAi reads this field rather than its own
	/// parameter, so the two must stay the same array.
	/// </summary>
	GameObject[] pawnObjs;


	//Setting up intial parameter Once and Cpu Player
	void Start () {

		// Sized to the per-colour coin count, though TurnFlowDiceRolled overwrites the reference
		// before CreateAi ever reads it.
		pawnObjs = new GameObject[AppController.NumOfCoins];
		
		// Starts play as soon as this component starts, so ViewController and the UserSelection
		// seat states must already be set up at that point.
		GameManagerStartGame ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



	// is called out side from userSelection class with actual gameobjects after instantitaing including score board and Tokens
	public void GameManagerStartGame(){

		// TurnUpdate does nothing while IsGameOver is true, so the flag is cleared before any turn
		// is started.
		AppController.IsGameOver = false;

		// This may already hand the turn on through TurnUpdate when the Red seat is empty.
		TurnInitialise ();

		// Set after TurnInitialise returns, so this true value is what remains even where
		// TurnInitialise cleared the flag for an empty Red seat.
		AppController.isDiceReadyToRoll = true;
	}


	//It decide that that dice's colider is on or off
	public void TurnInitialise(){

		// A dice whose seat is CPU or empty has its Collider2D switched off so it cannot be
		// clicked; colliders are only switched off here and are never switched back on in this
		// class.
		if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu || UserSelection.RedPlayerState == UserSelection.PlayerState.None) {

			DiceRed.GetComponent<Collider2D> ().enabled = false;
		}
		if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu || UserSelection.GreenPlayerState == UserSelection.PlayerState.None) {
		

			DiceGreen.GetComponent<Collider2D> ().enabled = false;
		}
		if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu || UserSelection.YellowPlayerState == UserSelection.PlayerState.None) {
			

			DiceYellow.GetComponent<Collider2D> ().enabled = false;
		}
		if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu || UserSelection.BluePlayerState == UserSelection.PlayerState.None) {
		

			DiceBlue.GetComponent<Collider2D> ().enabled = false;
		}
		// Red always opens the game; the branches below start Red's roll or skip past it.
		Coin.CurrentTurn = Coin.PawnType.Red;

		

		

		// An empty Red seat passes straight on; TurnUpdate reads CurrentTurn as Red and moves to
		// Blue.
		if (UserSelection.RedPlayerState == UserSelection.PlayerState.None) {

			AppController.isDiceReadyToRoll = false;

			TurnUpdate ();
		
		} else if (UserSelection.RedPlayerState == UserSelection.PlayerState.Human) {

			// A human Red seat gets its dice prepared for a click through DiceInputClickEvent.
			GameObject.Find ("DiceRed").GetComponent<DiceAnimController> ().DiceInputClickEvent ();


		} else {

		
			// The remaining case is a CPU Red seat, whose roll is started by the Animator trigger
			// "new".
			GameObject.Find ("DiceRed").GetComponent<Animator> ().SetTrigger("new");
		}
	}


	//It control the number of player after movemnt and manage there movemnt respectively
	public void TurnFlowDiceRolled(int DiceNumber){

		// Stored globally because CreateAi and AfterMovementTurnCheck read the roll from here
		// rather than from a parameter.
		AppController.DiceRandomNumber = DiceNumber;

		//Array of Gameobject to store movable coin of respective player
		GameObject[] gameObjects = new GameObject[AppController.NumOfCoins];



		// Rolls of 1, and of 6 when SixAlsoBringsCoinOut is set, also consider pawns still at
		// start (position 0 or below). Every other roll only considers pawns already on the board
		// (position 1 or more). For example, a roll of 4 with every pawn at 0 gives no input at
		// all, and the turn passes.
		if (DiceNumber == 1 ) {
			
			if (Coin.CurrentTurn == Coin.PawnType.Red) {

				// The four colour branches differ only in which ViewController array they fetch;
				// if CurrentTurn matches none of them, the default-length array of nulls stays in
				// place.
				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().RedCoins;
			
			}else if (Coin.CurrentTurn	== Coin.PawnType.Yellow) {
			
				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().YellowCoins;
			
			} else if (Coin.CurrentTurn == Coin.PawnType.Blue) {
			
				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().BlueCoins;
			
			} else if (Coin.CurrentTurn == Coin.PawnType.Green) {
			
				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().GreenCoins;
			
			}


			//Loop in all available  coin and cheack movemnt on the respective bases
			for (int i = 0; i < AppController.NumOfCoins; ++i) {

				//Taking input for all those whose current position is less then final position
				if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition < gameObjects [i].GetComponent<Coin> ().FinalPosition) {
					
					// A pawn may not overshoot its final position. With a hypothetical
					// FinalPosition of 57 and a pawn on 55, a roll of 2 lands exactly (allowed)
					// but a roll of 3 gives 58 and the pawn gets no input.
					if( (gameObjects[i].GetComponent<Coin> ().CurrentTilePosition + DiceNumber) <= gameObjects[i].GetComponent<Coin> ().FinalPosition  ){

						//Taking input for those who are currently on track
						if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition <= gameObjects [i].GetComponent<Coin> ().LastIndexBeforeFinalPath && !gameObjects [i].GetComponent<Coin> ().isOnFinalPath) {

							// With MustKillAnOpponent, a pawn still on the main track may move
							// only as far as LastIndexBeforeFinalPath unless it has already killed
							// an opponent, so a pawn that has not killed cannot enter its final
							// path.
							if (AppController.MustKillAnOpponent) {
								
								if ((gameObjects [i].GetComponent<Coin> ().CurrentTilePosition + DiceNumber) <= gameObjects [i].GetComponent<Coin> ().LastIndexBeforeFinalPath) {

									// This method only ever sets TakeInput to true, never false,
									// so the count below reads whatever flags were already set
									// before this call.
									gameObjects [i].GetComponent<Coin> ().TakeInput = true;


								}else if (gameObjects [i].GetComponent<Coin> ().hasKilledOpponent) {

									gameObjects [i].GetComponent<Coin> ().TakeInput = true;
								} 



							} else {
								gameObjects [i].GetComponent<Coin> ().TakeInput = true;

							}

						} else {
							// Pawns already past LastIndexBeforeFinalPath or flagged isOnFinalPath
							// are limited only by the overshoot check above.
							gameObjects [i].GetComponent<Coin> ().TakeInput = true;
						}



					}
				}
			}

		}  else if (DiceNumber == 6 && AppController.SixAlsoBringsCoinOut) {

			// Same rules as the roll of 1 above; this branch runs for a 6 only when
			// SixAlsoBringsCoinOut is set, and otherwise a 6 falls into the board-only branch
			// below.
			if (Coin.CurrentTurn == Coin.PawnType.Red) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().RedCoins;

			}else if (Coin.CurrentTurn	== Coin.PawnType.Yellow) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().YellowCoins;

			} else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().BlueCoins;

			} else if (Coin.CurrentTurn == Coin.PawnType.Green) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().GreenCoins;

			}

			//Loop in all available glowing coin and cheack movemnt on the respective bases
			for (int i = 0; i < AppController.NumOfCoins; ++i) {

				//Taking input for all those whose current position is less then final position
				if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition < gameObjects [i].GetComponent<Coin> ().FinalPosition) {

					if( (gameObjects[i].GetComponent<Coin> ().CurrentTilePosition + DiceNumber) <= gameObjects[i].GetComponent<Coin> ().FinalPosition  ){

						//taking input for those who are on track
						if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition <= gameObjects [i].GetComponent<Coin> ().LastIndexBeforeFinalPath && !gameObjects [i].GetComponent<Coin> ().isOnFinalPath) {
							if (AppController.MustKillAnOpponent) {

								if ((gameObjects [i].GetComponent<Coin> ().CurrentTilePosition + DiceNumber) <= gameObjects [i].GetComponent<Coin> ().LastIndexBeforeFinalPath) {

									gameObjects [i].GetComponent<Coin> ().TakeInput = true;


								}else if (gameObjects [i].GetComponent<Coin> ().hasKilledOpponent) {

									gameObjects [i].GetComponent<Coin> ().TakeInput = true;
								
								} 



							} else {
								gameObjects [i].GetComponent<Coin> ().TakeInput = true;

							}
						} else {
							gameObjects [i].GetComponent<Coin> ().TakeInput = true;
						}


					}
				}

			}

		} else {



			if (Coin.CurrentTurn == Coin.PawnType.Red) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().RedCoins;

			}else if (Coin.CurrentTurn	== Coin.PawnType.Yellow) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().YellowCoins;

			} else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().BlueCoins;

			} else if (Coin.CurrentTurn == Coin.PawnType.Green) {

				gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().GreenCoins;

			}

			//If all the guti are at start then inputs for those gutis are false
			for(int i=0; i < AppController.NumOfCoins ; ++i){

				// Excludes pawns at start, so only a 1 (or an enabled 6) can bring a pawn onto the
				// board.
				if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition >= 1){
					//Take input of those who are less that final position
					if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition < gameObjects [i].GetComponent<Coin> ().FinalPosition) {

						if( (gameObjects[i].GetComponent<Coin> ().CurrentTilePosition + DiceNumber) <= gameObjects[i].GetComponent<Coin> ().FinalPosition  ){

							//If the exact value of guti is still on the track its updted input
							if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition <= gameObjects [i].GetComponent<Coin> ().LastIndexBeforeFinalPath && !gameObjects [i].GetComponent<Coin> ().isOnFinalPath) {

								if (AppController.MustKillAnOpponent) {

									if ((gameObjects [i].GetComponent<Coin> ().CurrentTilePosition + DiceNumber) <= gameObjects [i].GetComponent<Coin> ().LastIndexBeforeFinalPath) {

										gameObjects [i].GetComponent<Coin> ().TakeInput = true;


									}else if (gameObjects [i].GetComponent<Coin> ().hasKilledOpponent) {

										gameObjects [i].GetComponent<Coin> ().TakeInput = true;

									} 



								} else {

									gameObjects [i].GetComponent<Coin> ().TakeInput = true;
								}

							} else {

								gameObjects [i].GetComponent<Coin> ().TakeInput = true;

							}



						}
					}


				}
			}



		}



		//if any guti is gotting input
		int inputCount =0;

		//countinng total number of available
		for (int i = 0; i < AppController.NumOfCoins; ++i) {
            

			// Counts flags across the whole array, including any that were still true from an
			// earlier turn.
			if (gameObjects [i].GetComponent<Coin> ().TakeInput) {

				++inputCount;
			}


		}



		//If no guti is getting input then turn goes to next player
		if (inputCount <= 0) {

             // Invoke calls by method name, so renaming TurnUpdate would silently stop the turn
             // from passing; the turn moves on after a one-second delay.
             Invoke ("TurnUpdate", 1.0f);
		
		
		}


		//Cpu People Controlling
		else if (Coin.CurrentTurn == Coin.PawnType.Red) {

			if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu) {
                
				// Assigned before CreateAi because CreateAi indexes pawnObjs, not its argument.
				pawnObjs = gameObjects;

					CreateAi (gameObjects);
			
			} else {

				//for human player movement
				for(int i=0; i < AppController.NumOfCoins ; ++i){

					

					if (gameObjects [i].GetComponent<Coin> ().TakeInput) {

						// Each pawn that can move receives the CoinClick message through
						// SendMessage, which needs a method of that name on one of the pawn's
						// components.
						gameObjects [i].SendMessage ("CoinClick");


					}

				}
			}


		}else if (Coin.CurrentTurn	== Coin.PawnType.Blue) {

			// Blue follows the same CPU-or-human split as Red, using the Blue seat state.
			if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu) {
                
				pawnObjs = gameObjects;
					CreateAi (gameObjects);

			} else {

				//for human player movement
				for(int i=0; i < AppController.NumOfCoins ; ++i){

				
					if (gameObjects [i].GetComponent<Coin> ().TakeInput) {

						gameObjects [i].SendMessage ("CoinClick");


					}

				}
			}


		} else if (Coin.CurrentTurn == Coin.PawnType.Green) {

			// Green follows the same CPU-or-human split as Red, using the Green seat state.
			if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu) {
                
				pawnObjs = gameObjects;
					CreateAi (gameObjects);

			} else {

				//for human player movement
				for(int i=0; i < AppController.NumOfCoins ; ++i){

					if (gameObjects [i].GetComponent<Coin> ().TakeInput) {

						gameObjects [i].SendMessage ("CoinClick");


					}

				}
			}


		}else if (Coin.CurrentTurn	== Coin.PawnType.Yellow) {

			// Yellow follows the same CPU-or-human split as Red, using the Yellow seat state.
			if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu) {
                
			
				pawnObjs = gameObjects;
					CreateAi (gameObjects);

			} else {

				//for human player movement
				for(int i=0; i < AppController.NumOfCoins ; ++i){

					if (gameObjects [i].GetComponent<Coin> ().TakeInput) {

						gameObjects [i].SendMessage ("CoinClick");


					}

				}
			}


		}

	}

	/// <summary>
	/// Chooses one move for a CPU seat, with each later stage running only if no earlier stage
	/// moved a pawn. First it looks for a move that lands on an opponent, then for a move that
	/// lands exactly on FinalPosition. Next, on a 1 or an enabled 6, it brings out the first pawn
	/// still at start. Otherwise it picks a random pawn with TakeInput set, and if there is none it
	/// calls TurnUpdate.
	/// </summary>
	public void CreateAi(GameObject [] pawnObjects){


		// if any movement towards killing anyone
		bool isKilledSomeOne = false;


		//if any move towards reaching home
		bool isReachingHome = false;

		//Condition one
		if (!isKilledSomeOne) {
		//Checking if any pawn can kill an opponent with this move
		
			for (int i = 0; i < AppController.NumOfCoins; ++i) {

				// A candidate must be on the board (position above 0), not finished, and marked
				// movable by TurnFlowDiceRolled.
				if (pawnObjs [i].GetComponent<Coin> ().CurrentTilePosition > 0 &&
					pawnObjs [i].GetComponent<Coin> ().CurrentTilePosition < pawnObjs [i].GetComponent<Coin> ().FinalPosition && pawnObjs[i].GetComponent<Coin>().TakeInput) {

					//finding new position after the click moment
					int newValue = pawnObjs [i].GetComponent<Coin> ().CurrentTilePosition + AppController.DiceRandomNumber;

					// These three results hold the checks against the three opponent colours.
					bool canKillFirstOpponent = false;
					bool canKillSecondOpponent = false;
					bool canKillThirdOpponent = false;


					//Calculation Movemet for other scenarios
					if (newValue > pawnObjs [i].GetComponent<Coin> ().pawnMovementShiftMovement) {

						//Calculating each other scenarioss
						newValue = newValue - pawnObjs [i].GetComponent<Coin> ().pawnMovementShiftMovement;

						//Game manager is calculating movemnt according to its respective player
						if (Coin.CurrentTurn == Coin.PawnType.Red) {

							// newValue has already been reduced by pawnMovementShiftMovement here.
							// With a hypothetical shift of 40 and a landing value of 45, the
							// opponent check uses tile 5. The three opponent colours checked
							// depend on CurrentTurn, and only the matching colour block runs.
							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsGreenCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsBlueCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsYellowCoinOn (newValue);

						} if (Coin.CurrentTurn == Coin.PawnType.Green) {

							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsRedCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsBlueCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsYellowCoinOn (newValue);

						}

						if (Coin.CurrentTurn == Coin.PawnType.Blue) {

							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsGreenCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsRedCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsYellowCoinOn (newValue);

						}

						if (Coin.CurrentTurn == Coin.PawnType.Yellow) {

							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsGreenCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsBlueCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsRedCoinOn (newValue);

						}






					} else {
					//Calculating the first scenarios
						if (Coin.CurrentTurn == Coin.PawnType.Red) {

							// Landing values at or below pawnMovementShiftMovement are passed to
							// the opponent checks unchanged.
							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsGreenCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsBlueCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsYellowCoinOn (newValue);

						} if (Coin.CurrentTurn == Coin.PawnType.Green) {

							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsRedCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsBlueCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsYellowCoinOn (newValue);

						}

						if (Coin.CurrentTurn == Coin.PawnType.Blue) {

							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsGreenCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsRedCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsYellowCoinOn (newValue);

						}

						if (Coin.CurrentTurn == Coin.PawnType.Yellow) {

							canKillFirstOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsGreenCoinOn (newValue);

							canKillSecondOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsBlueCoinOn (newValue);

							canKillThirdOpponent = GameObject.Find ("ViewController").GetComponent<ViewController> ().IsRedCoinOn (newValue);

						}
					}

					//Updating this AI only if killing is present in any gutti
					if (canKillFirstOpponent || canKillSecondOpponent || canKillThirdOpponent) {
					
						// The first pawn in array order that can hit any opponent moves by the
						// stored roll, and the break ensures no other pawn also moves.
						pawnObjs [i].GetComponent<Coin> ().Movement (AppController.DiceRandomNumber);

						//Turning animation and input to false until Other player dice is clicked
						GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();

						// Skips the home and fallback stages below.
						isKilledSomeOne = true;

						Debug.Log ("break Killed PLayer" + i);

						break;
					}

				}
			}

			Debug.Log ("After killing loop");

		}
		//Cheack if any one paw can reach its end possition
		if (!isKilledSomeOne && !isReachingHome) {
		
			//if any movement can give isReaching Home
			for (int i = 0; i < AppController.NumOfCoins; ++i) {

				// Takes the first pawn whose move would land exactly on FinalPosition; a roll that
				// would overshoot never matches.
				if ((pawnObjs [i].GetComponent<Coin> ().CurrentTilePosition + AppController.DiceRandomNumber) == pawnObjs [i].GetComponent<Coin> ().FinalPosition) {
				
					// Movement is followed by AnimationAndInputOff, the same pairing used by every
					// CPU move in this method.
					pawnObjs [i].GetComponent<Coin> ().Movement (AppController.DiceRandomNumber);
					GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();

					isReachingHome = true;
					break;
				}
			}

			Debug.Log ("After isReached Loop");
		}


		//condition 3
		//Commom condition for all movement for remains
		if (!isKilledSomeOne && !isReachingHome) {

			// Tracks whether a pawn was brought out, so the random fallback runs only when no pawn
			// was at start.
			bool isLoopOneBroken = false;

			Debug.Log ("Dice nUmber :" + AppController.DiceRandomNumber);

			//Coming in first condition
			if (AppController.DiceRandomNumber == 1) {

				//first conditon I move that pawn which is still at start
				for (int i = 0; i < AppController.NumOfCoins; ++i) {

					// Brings out the first pawn at start through NewPawnSpawned instead of
					// Movement.
					if (pawnObjs [i].GetComponent<Coin> ().CurrentTilePosition <= 0) {

						pawnObjs [i].GetComponent<Coin> ().NewPawnSpawned ();
						GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();
						isLoopOneBroken = true;

						Debug.Log ("Dice NUmber one Loop");
						break;


					}
				}

				//if no pawn is at start
				if (!isLoopOneBroken) {

					// Random fallback among the pawns that TurnFlowDiceRolled marked movable.
					ArrayList tempList = new ArrayList ();

					for (int i = 0; i < AppController.NumOfCoins; i++) {

						if (pawnObjs [i].GetComponent<Coin> ().TakeInput) {
							//an arraylist will contain those pawns whose touch is enabled
							tempList.Add (pawnObjs [i]);

						
						}
					}

					// Random.Range with int arguments excludes the upper bound, so with 3 movable
					// pawns the index is 0, 1 or 2.
					if (tempList.Count > 0) {
						//take random value between any index of arraylist
						int randomNumber = Random.Range (0, tempList.Count);
					
						// ArrayList stores object, so the entry is cast back to GameObject.
						GameObject tempObj = (GameObject)tempList [randomNumber];

						tempObj.GetComponent<Coin> ().Movement (AppController.DiceRandomNumber);

						GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();

						Debug.Log ("Creating Random movement from one");
					
					}else{



						// Nothing can move, so the turn passes at once, without the one-second
						// delay used in TurnFlowDiceRolled.
						TurnUpdate ();


						Debug.Log ("One Lase Else");

					}

				}





			} else if (AppController.SixAlsoBringsCoinOut && AppController.DiceRandomNumber == 6) {

				// Mirrors the roll-of-1 branch for a 6, which only applies when
				// SixAlsoBringsCoinOut is set.
				bool isLoopTwoBroken = false;

				//first condition I move that pawn which is still at start

				for (int i = 0; i < AppController.NumOfCoins; ++i) {

					if (pawnObjs [i].GetComponent<Coin> ().CurrentTilePosition <= 0) {

						pawnObjs [i].GetComponent<Coin> ().NewPawnSpawned ();
						GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();

						isLoopTwoBroken = true;

						Debug.Log ("Dice number 6 loop");


						break;
					}
				}


				// Reached only when no pawn was at start to bring out.
				if (!isLoopTwoBroken) {

					ArrayList tempList = new ArrayList ();

					for (int i = 0; i < AppController.NumOfCoins; i++) {

						if (pawnObjs [i].GetComponent<Coin> ().TakeInput) {
							//an arraylist will contain those pawns whose touch is enabled
							tempList.Add (pawnObjs [i]);


						}
					}


					// Same random choice as the roll-of-1 fallback.
					if (tempList.Count > 0) {
						//take random value between any index of arraylist
						int randomNumber = Random.Range (0, tempList.Count);

						GameObject tempObj = (GameObject)tempList [randomNumber];

						tempObj.GetComponent<Coin> ().Movement (AppController.DiceRandomNumber);
						GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();

						Debug.Log ("Creating Random movement from six");
					
					}else{

						Debug.Log ("Six last Else ");


						// No pawn is movable, so the turn passes immediately.
						TurnUpdate ();

					}


				}
				//If it is not first condition then go in else condition
			} else {

				// Any other roll cannot bring a pawn out, so the choice is random among the
				// movable pawns.
				ArrayList tempList = new ArrayList ();

				for (int i = 0; i < AppController.NumOfCoins; i++) {

					Debug.Log ("Last Loop" + pawnObjs [i].GetComponent<Coin> ().TakeInput); 

					if (pawnObjs [i].GetComponent<Coin> ().TakeInput) {
						
						Debug.Log ("Last Condition"); 

						//an arraylist will contain those pawns whose touch is enabled
						tempList.Add (pawnObjs [i]);


					}
				}

				// For example, two movable pawns give an index of 0 or 1, and that pawn moves by
				// the full roll.
				if (tempList.Count > 0) {
					//take random value between any index of arraylist
					int randomNumber = Random.Range (0, tempList.Count);



					Debug.Log ("Length creatinh movr :" + tempList.Count +" Number :"+ randomNumber); 

					GameObject tempObj = (GameObject)tempList [randomNumber];

					tempObj.GetComponent<Coin> ().Movement (AppController.DiceRandomNumber);
					GameObject.Find ("ViewController").GetComponent<ViewController> ().AnimationAndInputOff ();

					Debug.Log ("Creating Movement");

				} else {
					Debug.Log ("Coming in last else");

					// No pawn is movable, so the turn passes at once.
					TurnUpdate ();

				}
			}

		}

	


	}


	//just goes to next pawn and on its whose colour glow significant dice is On and rest are off
	public void TurnUpdate(){

		// Once the game is over, no dice or glow changes and no turn is handed on.
		if (!AppController.IsGameOver) {

			// All dice and glows are hidden first, so only the next player's are shown again.
			DiceGreen.SetActive (false);
			// All dice and glows are hidden first, so only the receiving colour's are shown again
			// below.
			DiceBlue.SetActive (false);
			DiceRed.SetActive (false);
			DiceYellow.SetActive (false);
			GreenGlow.SetActive (false);
			BlueGlow.SetActive (false);
			RedGlow.SetActive (false);
			YellowGlow.SetActive (false);


			// Turn order is Red to Blue to Yellow to Green and back to Red, which is not the order
			// in which the fields are declared.
			if (Coin.CurrentTurn == Coin.PawnType.Red) {

				bool isSomeCoinMove = false;

				// CurrentTurn is advanced before the checks, so a recursive TurnUpdate continues
				// from Blue. For example, an empty Blue seat leads straight to Yellow.
				Coin.CurrentTurn = Coin.PawnType.Blue;

				// Empty seats are skipped by calling TurnUpdate again.
				if (UserSelection.BluePlayerState != UserSelection.PlayerState.None) {
					GameObject[] gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().BlueCoins;

					for (int i = 0; i < AppController.NumOfCoins; ++i) {

						// A colour keeps the turn if at least one pawn has not reached
						// FinalPosition; a colour whose pawns have all finished is skipped.
						if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition < gameObjects [i].GetComponent<Coin> ().FinalPosition) {
							isSomeCoinMove = true;
						}
					}

					if (isSomeCoinMove) {

						RedGlow.SetActive (false);
						BlueGlow.SetActive (true);

						// The dice is made active before the GameObject.Find call below, since
						// Find does not return inactive objects.
						DiceBlue.SetActive (true);
						DiceRed.SetActive (false);
						// A human seat is prepared for a click, while a CPU seat starts rolling
						// through the Animator trigger "new".
						if (UserSelection.BluePlayerState == UserSelection.PlayerState.Human) {

							GameObject.Find ("DiceBlue").GetComponent<DiceAnimController> ().DiceInputClickEvent ();
						} else {
							GameObject.Find ("DiceBlue").GetComponent<Animator> ().SetTrigger ("new");
						}
					} else {


						// Every Blue pawn has finished, so the turn moves on from Blue.
						TurnUpdate ();
						isSomeCoinMove = false;
					}

				}else{
					TurnUpdate ();
				}

			
			} else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

				bool isSomeCoinMove = false;

				// Advanced before the checks so that skipping Yellow continues to Green.
				Coin.CurrentTurn = Coin.PawnType.Yellow;

				if (UserSelection.YellowPlayerState != UserSelection.PlayerState.None) {
					GameObject[] gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().YellowCoins;

					for (int i = 0; i < AppController.NumOfCoins; ++i) {

						if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition < gameObjects [i].GetComponent<Coin> ().FinalPosition) {
							isSomeCoinMove = true;
						}
					}

					// Shows Yellow's glow and dice and hides Blue's before starting the roll.
					if (isSomeCoinMove) {

						YellowGlow.SetActive (true);

						DiceYellow.SetActive (true);
						DiceBlue.SetActive (false);
						BlueGlow.SetActive (false);
						if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Human) {
							GameObject.Find ("DiceYellow").GetComponent<DiceAnimController> ().DiceInputClickEvent ();
						} else {
							GameObject.Find ("DiceYellow").GetComponent<Animator> ().SetTrigger ("new");
						}
					} else {
						// Every Yellow pawn has finished, so the turn moves on from Yellow.
						TurnUpdate ();

						isSomeCoinMove = false;
					}

				}else{
					TurnUpdate ();
				}
			
			} else if (Coin.CurrentTurn == Coin.PawnType.Yellow) {
				

				// Advanced before the checks so that skipping Green continues to Red.
				Coin.CurrentTurn = Coin.PawnType.Green;

				bool isSomeCoinMove = false;
				if (UserSelection.GreenPlayerState != UserSelection.PlayerState.None) {
					GameObject[] gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().GreenCoins;

					for (int i = 0; i < AppController.NumOfCoins; ++i) {

						if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition < gameObjects [i].GetComponent<Coin> ().FinalPosition) {
							isSomeCoinMove = true;
						}
					}

					// Shows Green's glow and dice and hides Yellow's before starting the roll.
					if (isSomeCoinMove) {

						GreenGlow.SetActive (true);

						DiceGreen.SetActive (true);
						DiceYellow.SetActive (false);
						YellowGlow.SetActive (false);
						if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Human) {
							GameObject.Find ("DiceGreen").GetComponent<DiceAnimController> ().DiceInputClickEvent ();
						} else {
							GameObject.Find ("DiceGreen").GetComponent<Animator> ().SetTrigger ("new");
						}
					} else {
						
						// Every Green pawn has finished, so the turn moves on from Green.
						TurnUpdate ();
						isSomeCoinMove = false;
					}

				}else{
					TurnUpdate ();
				}
			
			} else if (Coin.CurrentTurn == Coin.PawnType.Green) {
				
				bool isSomeCoinMove = false;

				// Advanced before the checks so that skipping Red continues to Blue.
				Coin.CurrentTurn = Coin.PawnType.Red;

				if (UserSelection.RedPlayerState != UserSelection.PlayerState.None) {
					GameObject[] gameObjects = GameObject.Find ("ViewController").GetComponent<ViewController> ().RedCoins;

					for (int i = 0; i < AppController.NumOfCoins; ++i) {

						if (gameObjects [i].GetComponent<Coin> ().CurrentTilePosition < gameObjects [i].GetComponent<Coin> ().FinalPosition) {
							isSomeCoinMove = true;
						}
					}

					// Shows Red's glow and dice and hides Green's before starting the roll.
					if (isSomeCoinMove) {

						RedGlow.SetActive (true);

						DiceRed.SetActive (true);
						DiceGreen.SetActive (false);
						GreenGlow.SetActive (false);

						if (UserSelection.RedPlayerState == UserSelection.PlayerState.Human) {
							GameObject.Find ("DiceRed").GetComponent<DiceAnimController> ().DiceInputClickEvent ();
						} else {
							GameObject.Find ("DiceRed").GetComponent<Animator> ().SetTrigger ("new");
						}
					} else {


						// Every Red pawn has finished, so the turn moves on from Red.
						TurnUpdate ();

						isSomeCoinMove = false;
					}

				}else{
					TurnUpdate ();
				}
			}

		}
	}

	//It cheack after every movement which pawn can go next and if any pawn can go it maintain the turns
	public void AfterMovementTurnCheck(GameObject obj){


		//Gameobject controlling choice fo the movement to make other player ineligible for that value
		if (Coin.CurrentTurn == Coin.PawnType.Red) {

			// The moved object is passed to the ViewController kill methods of the three colours
			// other than the one moving.
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillYellowCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillBlueCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillGreenCoinsOn (obj);

		} else if (Coin.CurrentTurn == Coin.PawnType.Green) {

			// Green's move is checked against Red, Blue and Yellow.
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillRedCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillBlueCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillYellowCoinsOn (obj);


		} else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

			// Blue's move is checked against Red, Yellow and Green.
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillRedCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillYellowCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillGreenCoinsOn (obj);

		} else if (Coin.CurrentTurn == Coin.PawnType.Yellow) {

			// Yellow's move is checked against Red, Blue and Green.
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillRedCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillBlueCoinsOn (obj);
			GameObject.Find ("ViewController").GetComponent<ViewController> ().KillGreenCoinsOn (obj);
		
		}

		//Maintaing the Turns if alloed in respects to the players
		if (AppController.TurnOnKilling && AppController.isCoinKilled) {


				// The flag is cleared before the bonus roll so the next move does not grant
				// another one. Bonus rolls are checked in this order: kill (with TurnOnKilling),
				// reaching home (with TurnOnReachingHome), a roll of 1, and a 6 (with
				// SixGivesAnotherTurn); anything else passes the turn.
				AppController.isCoinKilled = false;


				// The same colour keeps the turn. A CPU seat rolls again through the Animator
				// trigger, and any other seat gets isDiceReadyToRoll set so the dice can be
				// clicked.
				if (Coin.CurrentTurn == Coin.PawnType.Red) {

					if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu) {
						GameObject.Find ("DiceRed").GetComponent<Animator> ().SetTrigger ("new");
					}  else {
						AppController.isDiceReadyToRoll = true;

					}


				} else if (Coin.CurrentTurn == Coin.PawnType.Green) {

					if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu) {
						GameObject.Find ("DiceGreen").GetComponent<Animator> ().SetTrigger ("new");
					}  else {
						AppController.isDiceReadyToRoll = true;

					}


				} else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

					if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu) {
						GameObject.Find ("DiceBlue").GetComponent<Animator> ().SetTrigger ("new");
					}  else {
						AppController.isDiceReadyToRoll = true;

					}
				}

				// A separate if rather than else-if, but CurrentTurn holds one colour, so only one
				// of these blocks runs.
				if (Coin.CurrentTurn == Coin.PawnType.Yellow) {

					if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu) {
						GameObject.Find ("DiceYellow").GetComponent<Animator> ().SetTrigger ("new");
					}  else {
						AppController.isDiceReadyToRoll = true;

					}

				}

		}


		else if (AppController.isReachedHome && AppController.TurnOnReachingHome) {

			// Cleared so the home bonus is granted only once per arrival.
			AppController.isReachedHome = false;

			// Grants the home bonus roll the same way as the kill bonus: the Animator trigger for
			// a CPU seat, otherwise the ready flag.
			if (Coin.CurrentTurn == Coin.PawnType.Red) {

				if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceRed").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}


			} else if (Coin.CurrentTurn == Coin.PawnType.Green) {

				if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceGreen").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}


			} else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

				if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceBlue").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}
			}

			// A separate if rather than else-if, but only one colour block can match CurrentTurn.
			if (Coin.CurrentTurn == Coin.PawnType.Yellow) {

				if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceYellow").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;


				}

			}


		}


		else if (AppController.DiceRandomNumber == 1) {
			// A roll of 1 always earns another roll for the same colour, with no setting required,
			// unlike the 6 below.
			if (Coin.CurrentTurn == Coin.PawnType.Red) {

				if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceRed").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}


			}else if (Coin.CurrentTurn == Coin.PawnType.Green) {

				if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceGreen").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}


			}
					else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

				if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceBlue").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}
			}

			// A separate if rather than else-if, but only one colour block can match CurrentTurn.
			if (Coin.CurrentTurn == Coin.PawnType.Yellow) {

				if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceYellow").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}

			}



		} else if (AppController.DiceRandomNumber == 6 && AppController.SixGivesAnotherTurn) {

			// A 6 earns another roll only when SixGivesAnotherTurn is set; otherwise it falls
			// through to TurnUpdate.
			if (Coin.CurrentTurn == Coin.PawnType.Red) {

				if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceRed").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}


			}else if (Coin.CurrentTurn == Coin.PawnType.Green) {

				if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceGreen").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}


			}
					else if (Coin.CurrentTurn == Coin.PawnType.Blue) {

				if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceBlue").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}
			}

			// A separate if rather than else-if, but only one colour block can match CurrentTurn.
			if (Coin.CurrentTurn == Coin.PawnType.Yellow) {

				if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu) {
					GameObject.Find ("DiceYellow").GetComponent<Animator> ().SetTrigger ("new");
				}  else {
					AppController.isDiceReadyToRoll = true;

				}

			}




		}else{


			// No bonus applies, so the turn passes at once to the next colour that can still move.
			TurnUpdate ();
		}


	}








}
