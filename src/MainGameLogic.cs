using System.Collections;
using UnityEngine;

public class MainGameLogic : MonoBehaviour {

	// Waits a frame, then shows the game over notice with its OK button
	public IEnumerator LoseGame ()
	{
		yield return null;
		PopUpManager popUp = GameObject.Find ("PopUpManager").GetComponent <PopUpManager> ();
		popUp.popUpHeadingText.text = "Game Over";
		popUp.popUpMessageText.text = "You lost the game.";
		popUp.DisplayPopUp ();
	}
}
