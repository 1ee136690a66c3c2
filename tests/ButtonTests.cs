/*
 * Checks each carousel and elevator action on a fresh scene, starting from values saved through
 * Load as key/value pairs. The tests read back sprite names, texts, shown parts and saved values.
 * In the art names, heroN is an unlocked hero and heronN a locked one.
 */
using UnityEngine;
using Xunit;

/// <summary>Each button of the carousel and of the elevator, pressed as the scene does.</summary>
public class ButtonTests : SceneTest
{
	[Fact]
	public void PlayerSelectOpensAroundTheSavedHero()
	{
		// perso11 is 30, above highscore 20, so hero 11 is expected locked while heroes 8, 9 and
		// 12, with no floor saved, are unlocked.
		Load("Lst_Plyr_ID", 10, "highscore", 20, "perso11", 30);
		Carousel.PlayerSelect();
		Assert.Equal("hero10", Art("Hero"));
		Assert.Equal("Frank", Text("Txt1"));
		Assert.Equal(new[] { "hero8", "hero9", "hero10", "heron11", "hero12" }, new[] { Art("Player_Holder_Prv2"), Art("Player_HolderPrv"), Art("Player_HolderCur"), Art("Player_HolderNxt"), Art("Player_Holder_Nxt2") });
		Assert.True(Shown("MenuPlayer") && Shown("StartPlyrSlct"));
		Assert.False(Shown("MenuStart"));
	}

	[Fact]
	public void PlayerSelectRightShowsTheLockedHeroWithItsFloor()
	{
		Load("Lst_Plyr_ID", 10, "highscore", 20, "perso11", 30);
		Carousel.PlayerSelect();
		Carousel.PlayerSelectRight();
		Assert.Equal("heron11", Art("Hero"));
		Assert.Equal("heron11", Art("Player_HolderCur"));
		Assert.Equal("hero10", Art("Player_HolderPrv"));
		Assert.Equal("Reach 30th floor", Text("Txt1"));
		Assert.True(Shown("BuyPlyrSlct"));
		Assert.False(Shown("StartPlyrSlct"));
	}

	[Fact]
	public void PlayerSelectLeftShowsTheHeroWonInTheElevator()
	{
		// One step left from slot 30 lands on hero 26, which perso26 set to 1 marks as won.
		Load("Lst_Plyr_ID", 30, "perso26", 1);
		Carousel.PlayerSelect();
		Carousel.PlayerSelectLeft();
		Assert.Equal("hero26", Art("Hero"));
		Assert.Equal("heron27", Art("Player_HolderNxt"));
		Assert.Equal("Robin", Text("Txt1"));
		Assert.True(Shown("StartPlyrSlct"));
		Assert.False(Shown("BuyPlyrSlct"));
	}

	[Fact]
	public void ExitPlayerMenuGoesBackToTheTitleWithTheSavedHero()
	{
		Load("Lst_Plyr_ID", 10, "hearts", 3, "coeurs", 2);
		Carousel.PlayerSelect();
		Carousel.PlayerSelectRight();
		Carousel.ExitPlayerMenu();
		Assert.Equal("recep3", Art("Recep_Counter"));
		Assert.Equal("coeur2", Art("Heart_Counter"));
		// Browsing onto a locked hero does not change the saved one, so the title returns to hero
		// 10.
		Assert.Equal("hero10", Art("Hero"));
		Assert.Null(GameObject.FindGameObjectWithTag("PF_MenuSlctPlyr"));
		// Overlay_Title is built under PF_MenuSlctPlyr, and Destroy takes an object's children
		// with it, so this expects Overlay_Title to outlive the carousel.
		Assert.NotNull(GameObject.FindGameObjectWithTag("Overlay_Title"));
		Assert.True(Shown("MenuStart") && Shown("HeartsHUD"));
		Assert.False(Shown("MenuPlayer"));
	}

	[Fact]
	public void ElevatorButtonDrawsAnElevatorHeroForTwoHundredCoins()
	{
		Load("nb_coins", 500);
		Press(Elevator.ElevatorButton());
		int slot = PlayerPrefs.GetInt("Lst_Plyr_ID");
		string hero = Art("Perso_Zoom");
		Assert.InRange(slot, 29, 53);
		// Substring(4) drops "hero" to get the hero's number, whose perso key is expected to hold
		// 1 once the hero is won.
		Assert.Equal(1, PlayerPrefs.GetInt("perso" + hero.Substring(4)));
		// The draw costs 200 coins: 500 becomes 300, both saved and shown.
		Assert.Equal(300, PlayerPrefs.GetInt("nb_coins"));
		Assert.Equal("300", Text("Score_Nb_Coins"));
		string won = Text("Txt1");
		// The carousel then opens on the hero won, unlocked, under the name that was shown.
		Carousel.PlayerSelect();
		Assert.Equal(hero, Art("Hero"));
		// Txt1 announced the name after eight line breaks; the carousel's own text for that hero
		// must match it.
		Assert.Equal("You Won \n\n\n\n\n\n\n\n" + Text("Txt1") + " !!!", won);
	}

	[Fact]
	public void Elevator2ResetsTheElevatorAndBlinksItsButton()
	{
		Load();
		GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = "old";
		GameObject.FindGameObjectWithTag("Porte_elevator").transform.position = new Vector3(-9f, 0f, 0f);
		Press(Elevator.elevator2(), 0.1f);
		Assert.Equal("", Text("Txt6"));
		// The doors return from -9 to their start positions, compared as exact floats.
		Assert.Equal(-3.16f, GameObject.FindGameObjectWithTag("Porte_elevator").transform.position.x);
		Assert.Equal(2.77f, GameObject.FindGameObjectWithTag("Porte_elevator2").transform.position.x);
		Assert.True(Shown("Elevator"));
		Assert.Equal("elevator_button2", Art("Button_elevator"));
		// The button art is expected to alternate at each 0.2 s check, so the blink keeps going.
		Engine.Advance(0.2f);
		Assert.Equal("elevator_button", Art("Button_elevator"));
		Engine.Advance(0.2f);
		Assert.Equal("elevator_button2", Art("Button_elevator"));
	}

	[Fact]
	public void QuitElevatorButtonGoesToTheRetryScreen()
	{
		Load("nb_coins", 500);
		Press(Elevator.ElevatorButton());
		Press(Elevator.quitElevatorButton());
		Assert.True(Shown("Retry_Screen"));
		Assert.False(Shown("PlyrElevator"));
		Assert.Null(GameObject.FindGameObjectWithTag("PF_MenuElevator"));
		Assert.Equal("", Text("Txt1"));
	}

	[Fact]
	public void ExitElevatorShowsTheGameOverMenu()
	{
		Load("hearts", 4, "coeurs", 1);
		Elevator.ExitElevator();
		Assert.Equal("recep4", Art("Recep_Counter"));
		Assert.Equal("coeur1", Art("Heart_Counter"));
		// GameOver shows MenuRetry and RetryBox only when Menu is 3.
		Assert.True(Shown("HeartsHUD") && Shown("MenuRetry") && Shown("RetryBox"));
		Assert.Null(GameObject.FindGameObjectWithTag("PF_MenuElevator"));
	}
}
