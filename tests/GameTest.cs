using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game from the splash as the example does, with nothing stored, and plays its typed commands.</summary>
public abstract class GameTest
{
	protected static readonly string[] toMatch = { "click abtn_QuickPlay", "wait 1", "click btn_play", "click Ground_1" };
	protected static readonly string[] toShop = { "click btn_new_tounament", "wait 1" };

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.hasQuit = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Game.Start();
	}

	protected static void Play(params string[] commands)
	{
		foreach (string command in commands)
			Game.Do(command);
	}

	/// <summary>What the game writes to the console from now on.</summary>
	protected static StringWriter Output()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static string Picture(string name) => Find(name).GetComponent<GUITexture>().texture.name;
	protected static string Text(string name) => Find(name).GetComponent<GUIText>().text;
	protected static string Shirt(string name) => Find(name).GetComponent<Renderer>().materials[1].mainTexture.name;
	protected static bool Playing(string name) => Find(name).GetComponent<AudioSource>().isPlaying;
}
