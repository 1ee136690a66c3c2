/*
 * Runs the elevator coroutines on a built scene and checks coins, button art, texts, shown parts
 * and the saved file: a visit draws once, a press stops the blinking, and without the interrupt
 * nothing changes.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The rules the elevator rests on: one draw a visit, the blinking and the interrupt gate.</summary>
public class ElevatorTests : SceneTest
{
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ASecondPressDrawsNothingUntilTheElevatorIsLeft(bool exit)
	{
		Load("nb_coins", 500);
		Press(Elevator.ElevatorButton());
		Press(Elevator.ElevatorButton());
		// 500 less one draw of 200 leaves 300, so the second press drew nothing.
		Assert.Equal(300, PlayerPrefs.GetInt("nb_coins"));
		if (exit)
		{
			Elevator.ExitElevator();
		}
		else
		{
			Press(Elevator.quitElevatorButton());
		}
		// The next visit draws again.
		Scene.Build();
		Press(Elevator.ElevatorButton());
		// 300 less the new draw of 200 leaves 100.
		Assert.Equal(100, PlayerPrefs.GetInt("nb_coins"));
	}

	[Fact]
	public void Elevator2StopsBlinkingOncePressed()
	{
		Load();
		Press(Elevator.elevator2(), 0.3f);
		Press(Elevator.ElevatorButton());
		Assert.Equal("elevator_button3", Art("Button_elevator"));
	}

	[Fact]
	public void WithoutTheInterruptTheElevatorNeitherResetsNorDraws()
	{
		Load("nb_coins", 500);
		// The base constructor sets this to 1 before every test.
		GlobalGameData.interrupt = 0;
		GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "old";
		// A snapshot of the saved data, so the test can show that the presses write nothing.
		string saved = File.ReadAllText(PlayerPrefs.file);
		Press(Elevator.elevator2());
		Press(Elevator.ElevatorButton());
		Assert.Equal("old", Text("Txt1"));
		Assert.Null(Art("Button_elevator"));
		Assert.False(Shown("Elevator") || Shown("PlyrElevator"));
		Assert.Equal(saved, File.ReadAllText(PlayerPrefs.file));
	}
}
