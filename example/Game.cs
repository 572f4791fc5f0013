// The engine's host part, as a console program: it starts at the splash level, runs frames, builds
// each level that the scripts load (Levels) and feeds the commands typed on stdin, one a line,
// printing after each what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	public static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "--android")
			Application.platform = RuntimePlatform.Android;
		Start();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			List<string> before = State();
			try
			{
				Do(line);
			}
			catch (Exception error)
			{
				Console.WriteLine("error: " + error.Message);   // as Unity's console shows it, and goes on
			}
			List<string> after = State();
			foreach (string gone in before.Except(after))
				Console.WriteLine("- " + gone);
			foreach (string come in after.Except(before))
				Console.WriteLine("+ " + come);
		}
	}

	/// <summary>Loads the splash level; its frame loads the main menu, whose scripts start in the next.</summary>
	public static void Start()
	{
		Loop.buildLevel = Levels.Build;
		Loop.Load("splash");
		Loop.Frame();
		Loop.Frame();
	}

	/// <summary>Runs one command: click, touch, key escape, wait, send, prefs or show.</summary>
	public static void Do(string command)
	{
		string level = Application.loadedLevelName;
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		switch (words.FirstOrDefault())
		{
			case "click" when target != null:
				foreach (string message in new[] { "OnMouseEnter", "OnMouseUp", "OnMouseExit" })
					if (target.activeInHierarchy)
						target.SendMessage(message, SendMessageOptions.DontRequireReceiver);
				Loop.Frame();
				break;
			case "touch" when target != null:
				Rect inset = target.GetComponent<GUITexture>().pixelInset;
				Vector2 position = new Vector2(inset.x + inset.width / 2, inset.y + inset.height / 2);
				foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
				{
					Input.touches = new[] { new Touch { phase = phase, position = position } };
					Loop.Frame();
				}
				break;
			case "key" when words.Length > 1 && words[1] == "escape":
				Input.keysDown.Add(KeyCode.Escape);
				Loop.Frame();
				break;
			case "wait" when words.Length > 1:
				double frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Loop.frameTime);
				for (int frame = 0; frame < frames && !Application.hasQuit; frame++)
					Loop.Frame();
				break;
			case "send" when target != null && words.Length > 2:
				target.SendMessage(words[2]);
				Loop.Frame();
				break;
			case "prefs" when words.Length > 2:
				PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
				break;
			case "show":
				State().ForEach(Console.WriteLine);
				break;
			default:
				Console.WriteLine("? no such command or active object: " + command);
				break;
		}
		// A level that was loaded gets its first frame, so that its scripts have started.
		if (Application.loadedLevelName != level && !Application.hasQuit)
			Loop.Frame();
	}

	/// <summary>The level, the time scale, each active object with its picture, text and shirt, and the stored preferences.</summary>
	static List<string> State()
	{
		List<string> lines = new List<string> { "level " + Application.loadedLevelName, "timeScale " + Time.timeScale };
		foreach (GameObject go in GameObject.all.Where(go => go.activeInHierarchy))
		{
			GUITexture picture = go.GetComponent<GUITexture>();
			GUIText text = go.GetComponent<GUIText>();
			Renderer renderer = go.GetComponent<Renderer>();
			lines.Add(go.name
				+ (picture != null ? " texture=" + picture.texture?.name : "")
				+ (text != null ? " text=\"" + text.text + "\"" : "")
				+ (renderer != null ? " material1=" + renderer.materials[1].mainTexture?.name : ""));
		}
		lines.AddRange(PlayerPrefs.values.Select(pref => "pref " + pref.Key + "=" + pref.Value));
		return lines;
	}
}
