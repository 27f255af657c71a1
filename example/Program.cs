// Plays Unity's part: builds the game's prefabs and scenes (Scenes.cs), starts at the title screen,
// then reads typed commands that feed gamepad input, run frames and print what the screen shows.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Command(line, Console.Out);
	}

	// A fresh game at the title screen.
	public static void Start()
	{
		Engine.Reset();
		Scenes.Build();
		Engine.LoadLevel("titleScreen");
	}

	public static void Command(string line, TextWriter output)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		switch (words[0]) {
			case "press":
				Input.Hold(words[1]);
				Frames(1);
				Input.Release(words[1]);
				Frames(1);
				break;
			case "hold":
				Input.Hold(words[1]);
				break;
			case "release":
				Input.Release(words[1]);
				break;
			case "axis":
				Input.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
				break;
			case "wait":
				Frames((int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 60));
				break;
			case "show":
				Show(output);
				break;
			default:
				output.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	// The scene's name, then each live object that has no parent or that draws.
	static void Show(TextWriter output)
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject g in Engine.objects) {
			var text = g.GetComponent<tk2dTextMesh>();
			var sprite = g.GetComponent<tk2dSprite>();
			var animator = g.GetComponent<tk2dSpriteAnimator>();
			if (g.transform.parent != null && text == null && sprite == null && g.renderer == null)
				continue;
			string line = g.name + (g.tag == "Untagged" ? "" : " [" + g.tag + "]") + " " + g.transform.position;
			if (text != null)
				line += " \"" + text.committedText.Replace("\n", "\\n") + "\" " + text.committedColor;
			if (animator != null)
				line += " clip " + animator.clipName;
			else if (sprite != null)
				line += " sprite " + sprite.spriteName;
			if (sprite != null && sprite.FlipX)
				line += " flipped";
			if (g.renderer != null && !g.renderer.enabled)
				line += " hidden";
			output.WriteLine(line);
		}
	}
}
