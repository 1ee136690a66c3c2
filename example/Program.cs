/*
 * Hosts the game's scripts from the command line. The scene must be built first so that its tags,
 * parts and prefabs exist. Presses run in order against shared static game state, and Show reads
 * the results back through tags, canvas children and the saved file.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

// The start: plays Unity's part. It loads the scene, then takes each argument as a button press,
// calls that method on the component that has it (as a coroutine when it is one), lets a few
// seconds pass and prints what the player sees and what is saved.
Scene.Build();
foreach (string button in args)
{
	WriteLine("> " + button);
	// Only active objects are searched, and GetMethod sees only public methods, so the first such
	// component in creation order is used.
	MonoBehaviour target = ((MonoBehaviour[])Object.FindObjectsOfType(typeof(MonoBehaviour))).FirstOrDefault(c => c.GetType().GetMethod(button) != null);
	if (target == null)
	{
		WriteLine("  no object in the scene has " + button);
		continue;
	}
	try
	{
		object result = target.GetType().GetMethod(button).Invoke(target, null);
		if (result is IEnumerator routine)
		{
			target.StartCoroutine(routine);
		}
		// Waits of up to five seconds finish before the snapshot, while longer ones resume during
		// a later press. An exception skips this step.
		Engine.Advance(5f);
	}
	catch (System.Exception e)
	{
		// Invoke wraps whatever the method throws, so the inner exception is printed instead;
		// errors from coroutine steps arrive unwrapped.
		e = e is TargetInvocationException ? e.InnerException : e;
		WriteLine("  " + e.GetType().Name + ": " + e.Message);
	}
	Show();
}

static void Show()
{
	// Empty lines are dropped and the rest are joined by spaces, so "You Won \n\nX !!!" prints as
	// "You Won  X !!!".
	WriteLine("  Txt1: " + string.Join(" ", Text("Txt1").Split('\n', System.StringSplitOptions.RemoveEmptyEntries)));
	WriteLine("  coins: " + Text("Score_Nb_Coins"));
	GameObject hero = GameObject.FindGameObjectWithTag("Hero");
	WriteLine("  hero: " + Art(hero.GetComponent<SpriteRenderer>().sprite));
	foreach (string tag in Scene.holders)
	{
		GameObject holder = GameObject.FindGameObjectWithTag(tag);
		Image image = holder != null ? holder.GetComponent<Image>() : null;
		WriteLine("  " + tag + ": " + (image == null ? "gone" : Art(image.sprite) + (image.enabled ? "" : " (hidden)")));
	}
	WriteLine("  counters: " + Images("Recep_Counter", "Heart_Counter"));
	WriteLine("  elevator: " + (GameObject.FindGameObjectWithTag("PF_MenuElevator") == null ? "gone" : Images("Button_elevator", "Perso_Zoom")
		+ ", doors at " + GameObject.FindGameObjectWithTag("Porte_elevator").transform.position.x + " and " + GameObject.FindGameObjectWithTag("Porte_elevator2").transform.position.x));
	// Picks the holder-layer sprites by their nonzero layer and prints whether each Renderer is
	// still enabled.
	Renderer[] layered = ((Renderer[])Object.FindObjectsOfType(typeof(Renderer))).Where(r => r.gameObject.layer != 0).ToArray();
	WriteLine("  holder layers: " + string.Join(", ", layered.Select(r => r.gameObject.name + (r.enabled ? " shown" : " hidden"))));
	Transform canvas = GameObject.FindGameObjectWithTag("CanvasUpperfloor").transform;
	WriteLine("  shown: " + string.Join(", ", Scene.parts.Where(p => canvas.Find(p).gameObject.activeSelf)));
	WriteLine("  saved: " + string.Join(", ", File.Exists(PlayerPrefs.file) ? File.ReadAllLines(PlayerPrefs.file) : new string[0]));
}

static string Text(string tag)
{
	return GameObject.FindGameObjectWithTag(tag).GetComponent<TextMesh>().text ?? "";
}

static string Images(params string[] tags)
{
	return string.Join(", ", tags.Select(tag => tag + " " + Art(GameObject.FindGameObjectWithTag(tag).GetComponent<Image>().sprite)));
}

static string Art(Sprite sprite)
{
	// No sprite prints as none; otherwise the texture's name identifies the art.
	return sprite == null ? "none" : sprite.texture.name;
}
