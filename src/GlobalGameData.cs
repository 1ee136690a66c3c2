using UnityEngine;

[System.Serializable]
public class GlobalGameData : MonoBehaviour {

	/* Game state shared by every screen */

	// A screen acts only while interrupt is 1.
	public static int interrupt = 1;
	public static int gameState;
	public static int Menu;
	public static int countplayer;
	// Carousel slot of the current hero, 1..53.
	public static int Heros_Count;
	public static string Plyr_Name;
	public static int main2_flag;
	public static int Button_elevator_press;
	public static int RetryorMenu;
	public static int IconPlayTest;
	public static int scoreNbCoins;

	void Awake ()
	{
		// The elevator takes its coins from this count and saves it, so it starts from the saved one.
		scoreNbCoins = PlayerPrefs.GetInt ("nb_coins");
	}
}
