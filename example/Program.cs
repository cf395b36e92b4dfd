// The host's part: registers the build list with the stand-in engine, loads scene 0 and plays
// the game from typed commands, one a line on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	public const string Usage = "usage: tap X Y | hold X Y N | swipe DX DY | wait N | screen   (X, Y: fractions of the screen from the top left; DX, DY: pixels, y up, from (0.5, 0.89))";
	public static readonly string[] Endless = { "Level", "Level desert", "Level winter", "Level junk yard", "Level military base" };

	/// <summary>The build list: 0 the menu, 1-20 the numbered levels, then the endless scenes.</summary>
	public static void Register()
	{
		Host.AddScene(0, "MainMenu", MenuScene.Build);
		for (int i = 1; i <= 20; i++) { int n = i; Host.AddScene(n, "Level " + n, () => LevelScene.Build(n, "Level " + n)); }
		for (int i = 0; i < Endless.Length; i++) { int n = 21 + i; string name = Endless[i]; Host.AddScene(n, name, () => LevelScene.Build(n, name)); }
	}

	public static void Main()
	{
		Host.SceneLoaded += name => Console.WriteLine("scene: " + name);
		Register();
		Host.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string output = Run(line);
			if (output.Length > 0) Console.Write(output);
		}
	}

	static Vector2 At(string x, string y) => new Vector2(F(x) * Screen.width, (1 - F(y)) * Screen.height);
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>Runs one typed command and returns what it prints.</summary>
	public static string Run(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length > 0 ? w[0] : "")
			{
				case "tap" when w.Length == 3:
					Hold(At(w[1], w[2]), 2); return "";
				case "hold" when w.Length == 4:
					Hold(At(w[1], w[2]), Math.Max(2, int.Parse(w[3]))); return "";
				case "swipe" when w.Length == 3:
					var start = At("0.5", "0.89");
					var d = new Vector2(F(w[1]), F(w[2]));
					Host.Frame(1f / 60, new Touch(start, TouchPhase.Began));
					Host.Frame(1f / 60, new Touch(start + d, TouchPhase.Moved, d));
					Host.Frame(1f / 60, new Touch(start + d, TouchPhase.Ended));
					return "";
				case "wait" when w.Length == 2:
					for (int i = int.Parse(w[1]); i > 0; i--) Host.Frame();
					return "";
				case "screen" when w.Length == 1:
					return Show();
			}
		}
		catch (FormatException) { }
		return Usage + "\n";
	}

	/// <summary>A touch that begins, stays down and ends over the given number of frames.</summary>
	static void Hold(Vector2 p, int frames)
	{
		for (int i = 0; i < frames; i++)
			Host.Frame(1f / 60, new Touch(p, i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary));
	}

	static string Place(float v) => (MathF.Round(v, 2) + 0f).ToString(CultureInfo.InvariantCulture);

	/// <summary>The scene's name, where the main camera stands, and each active object that shows something: its Text, or its sprite's name.</summary>
	public static string Show()
	{
		var sb = new StringBuilder("[" + Application.loadedLevelName + "]\n");
		var cam = GameObject.Find("Main Camera")?.transform.position;
		if (cam is Vector3 c) sb.Append("camera: " + Place(c.x) + ", " + Place(c.y) + "\n");
		foreach (var g in Host.Objects.Where(g => g.activeInHierarchy))
		{
			var text = g.GetComponent<UnityEngine.UI.Text>();
			var sprite = g.GetComponent<SpriteRenderer>();
			if (text != null && text.enabled) sb.Append(g.name + ": \"" + text.text + "\"\n");
			else if (sprite != null && sprite.enabled && sprite.sprite != null) sb.Append(g.name + ": " + sprite.sprite.name + "\n");
		}
		return sb.ToString();
	}
}
