using UnityEngine;

/// <summary>
/// Sits on each dice: takes the click of a person and gives the roll at the end of the roll animation
/// </summary>
public class DiceAnimController : MonoBehaviour {

	//Lets a person roll this dice with a click
	public void DiceInputClickEvent () {

		AppController.isDiceReadyToRoll = true;

		Debug.Log (name + " waits for a click");
	}

	void OnMouseDown () {

		if (AppController.isDiceReadyToRoll) {

			AppController.isDiceReadyToRoll = false;

			GetComponent<Animator> ().SetTrigger ("new");
		}
	}

	//Event at the end of the roll animation
	void DiceRolled () {

		int number = Random.Range (1, 7);

		Debug.Log (name + " rolled " + number);

		GameObject.Find ("GameManager").GetComponent<GameManager> ().TurnFlowDiceRolled (number);
	}
}
