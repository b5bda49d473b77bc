using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The example's loop: runs the frames and takes commands typed on standard input in place of the
/// mouse, printing what the GUI draws.
/// </summary>
public static class Commands
{
	static string shown;

	public static void Main(string[] args)
	{
		Scenes.Start(args.Length > 0 ? args[0] : "Launch");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	/// <summary>One command: click TEXT [N], click, wait N, seed N or table.</summary>
	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		int n = 1;
		switch (words[0])
		{
			case "click" when words.Length == 1:
				var free = Enumerable.Range(0, 16 * 16).Select(i => new Vector3(i % 16 * 64 + 32, i / 16 * 48 + 24, 0));
				var point = free.First(p => !Host.drawn.Any(d => d.kind == "Button" && d.rect.Contains(p)));
				Click(point.x, point.y);
				break;
			case "click":
				bool numbered = words.Length > 2 && int.TryParse(words[^1], out n);
				var text = string.Join(" ", words[1..(numbered ? ^1 : ^0)]);
				var button = Await(d => d.kind == "Button" && d.text == text, numbered ? n : 1);
				if (button == null)
				{
					Console.WriteLine("no button " + text);
				}
				else
				{
					Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
				}
				break;
			case "wait":
				for (int i = int.Parse(words[1]); i > 0; i--)
				{
					Frame();
				}
				break;
			case "seed":
				UnityEngine.Random.seed = int.Parse(words[1]);
				break;
			case "table":
				foreach (var card in Host.Objects.Select(go => go.GetComponent<Card>()).Where(c => c != null))
				{
					var face = card.FrontRoot.GetComponent<Renderer>().material.GetTexture("_MainTex");
					Console.WriteLine(face?.name + " at " + card.transform.position + " turned " + card.transform.rotation.eulerAngles);
				}
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	/// <summary>
	/// Runs frames, at most 1200, until one draws an n-th drawing that matches; null where none came.
	/// </summary>
	public static Host.Drawing Await(Func<Host.Drawing, bool> match, int n = 1)
	{
		for (int i = 0; i < 1200; i++)
		{
			Frame();
			var found = Host.drawn.Where(match).Skip(n - 1).FirstOrDefault();
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	static void Click(float x, float y)
	{
		Host.Click(x, y);
		Frame();
	}

	/// <summary>Runs a frame and prints what it drew where that differs from the frame before.</summary>
	public static void Frame()
	{
		Host.Frame();
		var now = string.Join(" | ", Host.drawn.Where(d => d.kind != "Texture" && !string.IsNullOrWhiteSpace(d.text))
			.Select(d => d.kind == "Button" ? "[" + d.text + "]" : d.text.Replace("\n", " ").Trim()));
		if (now != shown)
		{
			shown = now;
			Console.WriteLine(now == "" ? "(nothing drawn)" : now);
		}
	}
}
