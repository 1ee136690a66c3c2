/*
 * Shows and hides the named parts of the upper canvas for the other screens, which reach it with
 * GetComponent on the object tagged CanvasUpperfloor, as GameOver does. Every public method
 * toggles one part through showPart, which flips only that child's own active flag. Objects under
 * a hidden part then count as inactive for tag and type searches, since those check the whole
 * parent chain.
 */
using UnityEngine;

[System.Serializable]
public class titleScreen : MonoBehaviour {

	/* Parts of the upper canvas: each is a child object named after it */

	void showPart (string part, bool state)
	{
		// Find looks only at direct children by name and returns null for a missing one, so each
		// part must exist as a child of this object or the call throws.
		transform.Find (part).gameObject.SetActive (state);
	}

	public void displayBuyPlyrSlct ()
	{
		showPart ("BuyPlyrSlct", true);
	}

	public void hideBuyPlyrSlct ()
	{
		showPart ("BuyPlyrSlct", false);
	}

	public void displayElevator ()
	{
		showPart ("Elevator", true);
	}

	public void hideElevator ()
	{
		showPart ("Elevator", false);
	}

	public void displayElevator_Button ()
	{
		showPart ("Elevator_Button", true);
	}

	public void hideElevator_Button ()
	{
		showPart ("Elevator_Button", false);
	}

	public void displayHeartsHUD ()
	{
		showPart ("HeartsHUD", true);
	}

	public void hideHeartsHUD ()
	{
		showPart ("HeartsHUD", false);
	}

	public void displayMenuPlayer ()
	{
		showPart ("MenuPlayer", true);
	}

	public void hideMenuPlayer ()
	{
		showPart ("MenuPlayer", false);
	}

	public void displayMenuStart ()
	{
		showPart ("MenuStart", true);
	}

	public void hideMenuStart ()
	{
		showPart ("MenuStart", false);
	}

	public void displayPlyrElevator ()
	{
		showPart ("PlyrElevator", true);
	}

	public void hidePlyrElevator ()
	{
		showPart ("PlyrElevator", false);
	}

	public void displayPlyr_Slct_Lft ()
	{
		showPart ("Plyr_Slct_Lft", true);
	}

	public void hidePlyr_Slct_Lft ()
	{
		showPart ("Plyr_Slct_Lft", false);
	}

	public void displayPlyr_Slct_Rght ()
	{
		showPart ("Plyr_Slct_Rght", true);
	}

	public void hidePlyr_Slct_Rght ()
	{
		showPart ("Plyr_Slct_Rght", false);
	}

	/// <summary>
	/// Retry_Screen can only be shown through this class.
	/// </summary>
	public void displayRetry_Screen ()
	{
		showPart ("Retry_Screen", true);
	}

	public void displayStartControl ()
	{
		showPart ("StartControl", true);
	}

	public void hideStartControl ()
	{
		showPart ("StartControl", false);
	}

	public void displayStartPlyrSlct ()
	{
		showPart ("StartPlyrSlct", true);
	}

	public void hideStartPlyrSlct ()
	{
		showPart ("StartPlyrSlct", false);
	}

	public void displayTitre ()
	{
		showPart ("Titre", true);
	}

	public void hideTitre ()
	{
		showPart ("Titre", false);
	}

	/// <summary>
	/// BoxPerso, CadeauBox, CanvasPub, CanvasPub2, FondJaune and FondTitre can only be hidden
	/// through this class.
	/// </summary>
	public void hideBoxPerso ()
	{
		showPart ("BoxPerso", false);
	}

	public void hideCadeauBox ()
	{
		showPart ("CadeauBox", false);
	}

	public void hideCanvasPub ()
	{
		showPart ("CanvasPub", false);
	}

	public void hideCanvasPub2 ()
	{
		showPart ("CanvasPub2", false);
	}

	public void hideFondJaune ()
	{
		showPart ("FondJaune", false);
	}

	public void hideFondTitre ()
	{
		showPart ("FondTitre", false);
	}

	/// <summary>
	/// GameOver pairs this with displayRetryBox when Menu is 3.
	/// </summary>
	public void displayMenuRetry ()
	{
		showPart ("MenuRetry", true);
	}

	public void hideMenuRetry ()
	{
		showPart ("MenuRetry", false);
	}

	public void displayRetryBox ()
	{
		showPart ("RetryBox", true);
	}

	public void hideRetryBox ()
	{
		showPart ("RetryBox", false);
	}
}
