using UnityEngine;

/// <summary>
/// The Play button. game is 0 in the menu and 1 during a run; a click starts a run, and
/// Player.Update does the rest.
/// </summary>
public class Game : MonoBehaviour {
	public static int game;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnClick () {
		game = 1;
	}
}
