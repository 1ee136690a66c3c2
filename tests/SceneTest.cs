using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics and one saved-data file: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads the example's scene over the saved data it sets, and presses its buttons.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		GlobalGameData.interrupt = 1;
		GlobalGameData.Button_elevator_press = 0;
		PlayerPrefs.DeleteAll();
	}

	/// <summary>Saves the pairs key, value, ... then loads the scene.</summary>
	protected static void Load(params object[] saved)
	{
		for (int i = 0; i < saved.Length; i += 2)
		{
			PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
		}
		Scene.Build();
	}

	protected static GameContentPlayerSelect Carousel
	{
		get { return GameObject.FindGameObjectWithTag("PF_MenuSlctPlyr").GetComponent<GameContentPlayerSelect>(); }
	}

	protected static GameContentElevator Elevator
	{
		get { return GameObject.FindGameObjectWithTag("PF_MenuElevator").GetComponent<GameContentElevator>(); }
	}

	/// <summary>Starts an elevator coroutine as its button does, and lets the seconds pass.</summary>
	protected static void Press(IEnumerator routine, float seconds = 5f)
	{
		Elevator.StartCoroutine(routine);
		Engine.Advance(seconds);
	}

	/// <summary>The texture name of the sprite shown on the tagged object.</summary>
	protected static string Art(string tag)
	{
		GameObject shown = GameObject.FindGameObjectWithTag(tag);
		Sprite sprite = shown.GetComponent<Image>() != null ? shown.GetComponent<Image>().sprite : shown.GetComponent<SpriteRenderer>().sprite;
		return sprite == null ? null : sprite.texture.name;
	}

	protected static bool Enabled(string tag)
	{
		return GameObject.FindGameObjectWithTag(tag).GetComponent<Image>().enabled;
	}

	protected static string Text(string tag)
	{
		return GameObject.FindGameObjectWithTag(tag).GetComponent<TextMesh>().text;
	}

	/// <summary>Whether that part of the upper canvas is shown.</summary>
	protected static bool Shown(string part)
	{
		return GameObject.FindGameObjectWithTag("CanvasUpperfloor").transform.Find(part).gameObject.activeSelf;
	}
}
