using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays through example/'s scenes with the commands a player types, from a fresh start.
public abstract class GameTest
{
	protected const string GameScene = "load demo_scene_1 (SimpliCity Pack)";

	protected GameTest ()
	{
		PlayerPrefs.saved.Clear ();
		Time.timeScale = 1;
		PauseSetting.levelbool = false;
	}

	// Runs the commands and returns what the game printed.
	protected static string Play (params string[] commands)
	{
		var output = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (output);
		try {
			foreach (var command in commands)
				Game.Run (command);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	protected static GameObject O (string name) => EngineHost.objects.First (o => o.name == name);
	protected static bool Active (string name) => O (name).activeInHierarchy;
	protected static bool On (string canvas) => O (canvas).GetComponent<Canvas> ().enabled;
	protected static string Text (string name) => O (name).GetComponent<UnityEngine.UI.Text> ().text;
	protected static int Pref (string key) => PlayerPrefs.GetInt (key);
}
