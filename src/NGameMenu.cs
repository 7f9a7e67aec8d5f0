using UnityEngine;

/// <summary>
/// Holds the round's state: the first OnWon or OnLost ends the round, later calls change nothing.
/// </summary>
public class NGameMenu : MonoBehaviour {
	public enum State { Play, Won, Lost }

	public static NGameMenu Instance;
	public State state = State.Play;

	void Awake () {
		Instance = this;
	}

	public void OnWon () {
		if (state == State.Play)
			state = State.Won;
	}

	public void OnLost () {
		if (state == State.Play)
			state = State.Lost;
	}
}
