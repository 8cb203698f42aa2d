// Test helper: plays the player's scenes on the engine stand-in, one test at a time, clicking
// where a player would: on the GUI items of the last frame and on the objects' screen points.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	// The game's first trip to the Menu in this run (its statics make the first load the only one that picks music).
	public static readonly string[] FirstMenuLog;
	public static readonly AudioSource FirstMusic;

	/// <summary>
	/// Runs once per test run, before the first use of Game, whichever test comes first.
	/// </summary>
	static Game()
	{
		Start("StartupScene");
		Host.Wait(9);
		FirstMenuLog = Host.Log.ToArray();
		FirstMusic = Find("Game Music(Clone)").audio;
	}

	public static void Start(string scene)
	{
		Host.Reset(7);
		Scenes.Register();
		Host.Start(scene);
		Host.Frame();
	}

	public static GUI.Item Gui(string text) { return Host.Screen.LastOrDefault(i => i.text == text); }
	public static bool Shows(string text) { return Gui(text) != null; }

	public static void Click(string text)
	{
		GUI.Item item = Gui(text);
		Assert.True(item != null, "no GUI item " + text + " on screen: " + string.Join(" | ", Host.Screen));
		Host.Click(item.rect.x + item.rect.width / 2, item.rect.y + item.rect.height / 2);
	}

	public static GameObject Find(string name) { return Host.Live().FirstOrDefault(g => g.name == name); }

	public static Vector2 ScreenPoint(GameObject g)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
		// WorldToScreenPoint counts y from the bottom, as in Unity. Host clicks count it from the
		// top, so y is flipped, just as Input.mousePosition flips it back.
		return new Vector2(p.x, Screen.height - p.y);
	}

	public static void Click(GameObject g) { Vector2 p = ScreenPoint(g); Host.Click(p.x, p.y); }

	/// <summary>
	/// Counts whole log lines that equal the text exactly.
	/// </summary>
	public static int Count(string line) { return Host.Log.Count(l => l == line); }

	// From the Menu through its room icon into a room, with the instructions closed.
	public static void Enter(string icon)
	{
		Start("Menu");
		Host.Wait(0.1f);
		Click("<" + icon + ">");
		Host.Wait(2.6f);
		Click("<instructions background>");
	}
}
