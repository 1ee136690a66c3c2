using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameContentGameOver : MonoBehaviour {

	/* Game Over Scene */

	public IEnumerator GameOver ()
	{
		// Only in game over state, which ExitElevator sets as Menu 3: shows the retry menu and its box.
		if (GlobalGameData.Menu == 3) {
			GameObject titleScreen = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			titleScreen.GetComponent<titleScreen>().displayMenuRetry();
			titleScreen.GetComponent<titleScreen>().displayRetryBox();
		}
		yield break;
	}
}
