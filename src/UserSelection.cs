using UnityEngine;

/// <summary>
/// Who plays each seat. It is set before GameManager's Start runs
/// </summary>
public class UserSelection : MonoBehaviour {

	public enum PlayerState { Human, Cpu, None }

	public static PlayerState RedPlayerState;
	public static PlayerState BluePlayerState;
	public static PlayerState YellowPlayerState;
	public static PlayerState GreenPlayerState;
}
