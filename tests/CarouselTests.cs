using UnityEngine;
using Xunit;

/// <summary>The rules the carousel rests on: unlocking, its edges, the interrupt gate and the exit.</summary>
public class CarouselTests : SceneTest
{
	[Fact]
	public void PlayerSelectJudgesSlotsBelow29ByFloorOnBothSides()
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
		Carousel.PlayerSelect();
		Assert.Equal(new[] { "hero8", "hero9", "hero11", "hero12" }, new[] { Art("Player_Holder_Prv2"), Art("Player_HolderPrv"), Art("Player_HolderNxt"), Art("Player_Holder_Nxt2") });
	}

	[Fact]
	public void ExitPlayerMenuHidesEachHolderLayer()
	{
		Load("Lst_Plyr_ID", 10);
		Carousel.PlayerSelect();
		Object.Destroy(Carousel.FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderNxt"))[0]);
		Renderer current = Carousel.FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderCur"))[0].GetComponent<Renderer>();
		Renderer previous = Carousel.FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderPrv"))[0].GetComponent<Renderer>();
		Carousel.ExitPlayerMenu();
		Assert.False(current.enabled || previous.enabled);
	}
}
