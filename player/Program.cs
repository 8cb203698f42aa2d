// The player: does the Unity player's part for the game's scripts. It builds the named scene
// (StartupScene unless another is given), runs the frames and passes on the mouse from commands
// read one a line: click X Y, press X Y, move X Y [SECONDS], release, wait SECONDS, look, quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		Host.Reset(Environment.TickCount);
		Host.Output = Console.WriteLine;
		string scene = args.Length > 0 ? args[0] : "StartupScene";
		if (!Host.Scenes.ContainsKey(scene))
		{
			Console.WriteLine("unknown scene " + scene + "; scenes: " + string.Join(", ", Host.Scenes.Keys));
			return 2;
		}
		Host.Start(scene);
		Host.Frame();
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			float[] n = word.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
			if (n.Any(float.IsNaN)) { Console.WriteLine("? numbers expected: " + line); continue; }
			switch (word[0] + "/" + n.Length)
			{
				case "click/2": Host.Click(n[0], n[1]); break;
				case "press/2": Host.Press(n[0], n[1]); break;
				case "move/2": Host.Move(n[0], n[1], 0); break;
				case "move/3": Host.Move(n[0], n[1], n[2]); break;
				case "release/0": Host.Release(); break;
				case "wait/1": Host.Wait(n[0]); break;
				case "look/0": Console.Write(Look()); break;
				case "quit/0": return 0;
				default: Console.WriteLine("? commands: click X Y, press X Y, move X Y [SECONDS], release, wait SECONDS, look, quit"); break;
			}
		}
		return 0;
	}

	// The level, the time, this frame's GUI items, the playing sounds and the objects in view with their screen points.
	public static string Look()
	{
		string text = string.Format(CultureInfo.InvariantCulture, "level {0}, time {1:0.00} s\n", Host.Level, Time.time);
		foreach (GUI.Item item in Host.Screen) text += "  gui " + item.ToString().Replace("\n", " ") + "\n";
		foreach (AudioSource source in Host.Live().Select(g => g.audio).Where(a => a && a.isPlaying))
			text += string.Format(CultureInfo.InvariantCulture, "  sound {0} volume {1:0.##}\n", source.clip.name, source.volume);
		Camera camera = Camera.main;
		if (!camera) return text;
		foreach (GameObject g in Host.Live())
		{
			Renderer r = g.renderer;
			Vector3 p = camera.WorldToScreenPoint(g.transform.position);
			if (!r || p.z <= 0 || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) continue;
			string looks = string.Join(", ", r.sharedMaterials.Where(m => m).Select(m => m.name + (m.mainTexture ? " <" + m.mainTexture.name + ">" : "")));
			text += string.Format(CultureInfo.InvariantCulture, "  object {0} at {1:0},{2:0} [{3}]{4}\n", g.name, p.x, Screen.height - p.y, looks, r.enabled ? "" : " hidden");
		}
		return text;
	}
}
