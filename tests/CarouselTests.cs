/*
 * Pins down the carousel's unlocking rules, its edges at slots 1 and 53, the interrupt gate and
 * its exit. Slots below 29 are judged by floor against the highscore. An elevator hero is expected
 * locked whatever its floor.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The rules the carousel rests on: unlocking, its edges, the interrupt gate and the exit.</summary>
public class CarouselTests : SceneTest
{
	[Fact]
	public void PlayerSelectJudgesTheSecondNextSlotBelow29ByItsFloor()
	{
		// The second next slot, 26, is hero 25, whose floor is reached.
		Load("Lst_Plyr_ID", 24, "highscore", 20, "perso25", 5);
		Carousel.PlayerSelect();
		Assert.Equal("hero25", Art("Player_Holder_Nxt2"));
	}

	[Fact]
	public void PlayerSelectUnlocksNeighboursOnReachingTheirFloor()
	{
		Load("Lst_Plyr_ID", 10, "highscore", 12, "perso8", 12, "perso9", 12, "perso11", 12, "perso12", 12);
		// Every floor equals highscore 12, so a floor equal to the highscore counts as reached.
		Carousel.PlayerSelect();
		Assert.Equal(new[] { "hero8", "hero9", "hero11", "hero12" }, new[] { Art("Player_Holder_Prv2"), Art("Player_HolderPrv"), Art("Player_HolderNxt"), Art("Player_Holder_Nxt2") });
	}

	[Fact]
	public void ExitPlayerMenuHidesEachHolderLayer()
	{
		Load("Lst_Plyr_ID", 10);
		Carousel.PlayerSelect();
		// NameToLayer finds the names Scene.Build wrote to layers 8 to 10. Destroying one layer's
		// object checks that the exit still hides the other two.
		Object.Destroy(Carousel.FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderNxt"))[0]);
		Renderer current = Carousel.FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderCur"))[0].GetComponent<Renderer>();
		Renderer previous = Carousel.FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderPrv"))[0].GetComponent<Renderer>();
		Carousel.ExitPlayerMenu();
		Assert.False(current.enabled || previous.enabled);
	}

	[Fact]
	public void BrowsingUnlocksAFloorHeroOnReachingItsFloorThroughTheSlotTable()
	{
		// Slot 24 holds hero 53.
		Load("Lst_Plyr_ID", 23, "highscore", 7, "perso53", 7);
		Carousel.PlayerSelect();
		// One step right from slot 23 reaches slot 24; floor 7 equals highscore 7, so hero 53
		// opens unlocked under its name.
		Carousel.PlayerSelectRight();
		Assert.Equal("hero53", Art("Hero"));
		Assert.Equal("Walla", Text("Txt1"));
		Assert.True(Shown("StartPlyrSlct"));
	}

	[Fact]
	public void BrowsingLeavesAnElevatorHeroLockedWhateverItsFloor()
	{
		Load("Lst_Plyr_ID", 29, "highscore", 10, "perso27", 5);
		Carousel.PlayerSelect();
		// Slot 30 holds hero 27. Its floor 5 is under highscore 10, yet it stays locked and points
		// to the elevator.
		Carousel.PlayerSelectRight();
		Assert.Equal("heron27", Art("Hero"));
		Assert.Equal("Unlock in Elevator", Text("Txt1"));
		Assert.True(Shown("BuyPlyrSlct"));
		Assert.False(Shown("StartPlyrSlct"));
	}

	[Fact]
	public void TheFirstSlotHidesTheLeftSideUntilBrowsedAway()
	{
		Load("Lst_Plyr_ID", 1);
		Carousel.PlayerSelect();
		// At slot 1 nothing lies to the left, so both left holders, their wheels and the left
		// arrow start hidden.
		Assert.False(Enabled("Player_HolderPrv") || Enabled("wheel_prv") || Enabled("wheel2_prv") || Shown("Plyr_Slct_Lft"));
		Assert.False(Enabled("Player_Holder_Prv2") || Enabled("wheel_prv2") || Enabled("wheel2_prv2"));
		Carousel.PlayerSelectRight();
		Assert.True(Enabled("Player_HolderPrv") && Enabled("wheel_prv") && Enabled("wheel2_prv") && Shown("Plyr_Slct_Lft"));
		// At slot 2 only one slot lies to the left, so the outer left holder stays hidden until
		// slot 3.
		Assert.False(Enabled("Player_Holder_Prv2"));
		Carousel.PlayerSelectRight();
		Assert.True(Enabled("Player_Holder_Prv2") && Enabled("wheel_prv2") && Enabled("wheel2_prv2"));
	}

	[Fact]
	public void TheLastSlotHidesTheRightSideUntilBrowsedAway()
	{
		Load("Lst_Plyr_ID", 53);
		Carousel.PlayerSelect();
		Assert.False(Enabled("Player_HolderNxt") || Enabled("wheel_nxt") || Enabled("wheel2_nxt") || Shown("Plyr_Slct_Rght"));
		Assert.False(Enabled("Player_Holder_Nxt2") || Enabled("wheel_nxt2") || Enabled("wheel2_nxt2"));
		Carousel.PlayerSelectLeft();
		Assert.True(Enabled("Player_HolderNxt") && Enabled("wheel_nxt") && Enabled("wheel2_nxt") && Shown("Plyr_Slct_Rght"));
		// Mirrors slot 1: at slot 52 only one slot lies to the right.
		Assert.False(Enabled("Player_Holder_Nxt2"));
		Carousel.PlayerSelectLeft();
		Assert.True(Enabled("Player_Holder_Nxt2") && Enabled("wheel_nxt2") && Enabled("wheel2_nxt2"));
	}

	[Fact]
	public void WithoutTheInterruptTheCarouselNeitherOpensNorCloses()
	{
		Load("Lst_Plyr_ID", 10, "hearts", 3);
		GlobalGameData.countplayer = 5;
		// interrupt is static, so the 0 holds for both calls below.
		GlobalGameData.interrupt = 0;
		string saved = File.ReadAllText(PlayerPrefs.file);
		Carousel.PlayerSelect();
		Carousel.ExitPlayerMenu();
		// Nothing was drawn, and the saved file is compared as text, to show that the gated calls
		// wrote nothing.
		Assert.Null(Art("Hero"));
		Assert.Null(Art("Recep_Counter"));
		Assert.True(Shown("MenuStart"));
		Assert.False(Shown("MenuPlayer"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("PF_MenuSlctPlyr"));
		Assert.Equal(saved, File.ReadAllText(PlayerPrefs.file));
	}
}
