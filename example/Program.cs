/*
 * Drives a build's level from the command line: the first argument picks the build and the
 * optional second picks its level, which defaults to 0. After one frame, each input line runs
 * frames, as in click x y, key name or wait n, or it prints the screen or stops the loop.
 */
using System;
using System.Linq;
using UnityEngine;

// The start: loads a level of a build, runs its first frame, then one frame a typed command.
Engine.Load(Scenes.builds[args[0]], args.Length > 1 ? int.Parse(args[1]) : 0);
Engine.Frame();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0)
		continue;
	if (w[0] == "click")
		Engine.Frame(new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0));
	else if (w[0] == "key")
		Engine.Frame(key: Enum.Parse<KeyCode>(w[1]));
	else if (w[0] == "wait")
		for (int i = int.Parse(w[1]); i > 0 && !Engine.quit; i--)
			Engine.Frame();
	else if (w[0] == "screen")
		Show();
	else if (w[0] == "quit")
		break;
}

static void Show()
{
	foreach (var c in Engine.drawn)
		Console.WriteLine(c.kind + " " + c.rect + " " + c.label);
	foreach (var o in Engine.objects)
	{
		var g = o.guiTexture;
		// A missing collider or material gives null here, and Where drops it from the printed
		// line.
		Console.WriteLine(string.Join(" ", new[] { "object", o.name, o.GetComponent<Collider>()?.box.ToString(), o.renderer?.material?.name }.Where(s => s != null)));
		if (g != null)
			Console.WriteLine("guitexture " + g.pixelInset + " " + g.texture.name);
	}
}
