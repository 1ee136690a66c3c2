using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene as Unity would load it: the tagged objects that the scripts look up, with their
/// components, the three holder layers, the heart screen prefab and the scripts on their objects.
/// </summary>
public static class Scene
{
	public static readonly string[] parts = { "BuyPlyrSlct", "Elevator", "Elevator_Button", "HeartsHUD", "MenuPlayer", "MenuStart", "PlyrElevator", "Plyr_Slct_Lft", "Plyr_Slct_Rght", "Retry_Screen", "StartControl", "StartPlyrSlct", "Titre", "BoxPerso", "CadeauBox", "CanvasPub", "CanvasPub2", "FondJaune", "FondTitre", "MenuRetry", "RetryBox" };
	// The title menu is what shows when the scene loads.
	static readonly string[] titleParts = { "MenuStart", "HeartsHUD", "StartControl", "Titre", "FondTitre" };
	public static readonly string[] holders = { "Player_Holder_Prv2", "Player_HolderPrv", "Player_HolderCur", "Player_HolderNxt", "Player_Holder_Nxt2" };
	static readonly string[] wheels = { "wheel_prv", "wheel2_prv", "wheel_prv2", "wheel2_prv2", "wheel_nxt", "wheel2_nxt", "wheel_nxt2", "wheel2_nxt2" };
	static readonly string[] layers = { "Player_HolderCur", "Player_HolderPrv", "Player_HolderNxt" };

	public static void Build()
	{
		Engine.NewScene();
		new GameObject("GameData").AddComponent<GlobalGameData>();
		Add("MainCamera").AddComponent<Camera>();
		GameObject canvas = Add("CanvasUpperfloor");
		canvas.AddComponent<titleScreen>();
		foreach (string part in parts)
		{
			GameObject shown = new GameObject(part);
			shown.transform.parent = canvas.transform;
			shown.SetActive(System.Array.IndexOf(titleParts, part) >= 0);
		}
		Add("Hero").AddComponent<SpriteRenderer>();
		foreach (string tag in new[] { "Txt1", "Txt2", "Txt3", "Txt4", "Txt5", "Txt6", "Score_Nb_Coins" })
		{
			Add(tag).AddComponent<TextMesh>();
		}
		foreach (string tag in new[] { "Recep_Counter", "Heart_Counter", "Fond_Retry", "wheel2" })
		{
			Add(tag).AddComponent<Image>();
		}
		GameObject wheel = Add("wheel");
		wheel.AddComponent<Image>();
		wheel.AddComponent<Animation>();
		Add("Main2");
		Add("Coin_UI");

		// The hero carousel, with its holders and wheels.
		GameObject select = Add("PF_MenuSlctPlyr");
		select.AddComponent<GameContentPlayerSelect>();
		Add("Overlay_Title", select);
		foreach (string tag in holders)
		{
			Add(tag, select).AddComponent<Image>();
		}
		foreach (string tag in wheels)
		{
			Add(tag, select).AddComponent<Image>();
		}
		// The sprites on the holder layers lie outside it: leaving the carousel hides them.
		for (int i = 0; i < layers.Length; i++)
		{
			LayerMask.names[8 + i] = layers[i];
			new GameObject(layers[i]) { layer = 8 + i }.AddComponent<SpriteRenderer>();
		}

		// The elevator draw.
		GameObject elevator = Add("PF_MenuElevator");
		elevator.AddComponent<GameContentElevator>();
		foreach (string tag in new[] { "Button_elevator", "Perso_Zoom", "Image_Flash" })
		{
			Add(tag, elevator).AddComponent<Image>();
		}
		foreach (string tag in new[] { "Elev_Arrow", "Porte_elevator", "Porte_elevator2" })
		{
			Add(tag, elevator).AddComponent<Animation>();
		}
		Add("Image_Title", elevator);

		Add("PF_MenuGameOver").AddComponent<GameContentGameOver>();
		Resources.Add("Prefab/PF_ScreenMenuHeart", Add("ScreenMenuHeart"));
	}

	static GameObject Add(string tag, GameObject parent = null)
	{
		GameObject gameObject = new GameObject(tag) { tag = tag };
		if (parent != null)
		{
			gameObject.transform.parent = parent.transform;
		}
		return gameObject;
	}
}
