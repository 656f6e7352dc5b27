using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Engine state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the game as the player does, from scene 0, and reads its objects.</summary>
static class Game
{
	public static StringWriter Output;

	/// <summary>A fresh start with these saved settings, run until the menu is up.</summary>
	public static MainMenu Menu (params (string key, object value)[] prefs)
	{
		PlayerPrefs.DeleteAll ();
		foreach (var (key, value) in prefs)
			Host.Prefs[key] = value;
		GamePlayDesign.isLevelComplete = false;
		MainMenu.enviromentselection = 0;
		MainMenu.CurrentBike = 0;
		AdsManager.videoReady = true;
		Input.acceleration = new Vector3 ();
		Time.timeScale = 1;
		Host.quit = false;
		Console.SetOut (Output = new StringWriter ());
		Console.SetError (TextWriter.Null);
		Scenes.Register ();
		Host.Load (0);
		Host.Frames (2);
		return MainMenu.Instance;
	}

	/// <summary>From the menu into a level, its first frame run.</summary>
	public static GamePlayDesign Level (int level, params (string key, object value)[] prefs)
	{
		Menu (prefs).LevelSelection (level);
		Host.Frames (2);
		return GamePlayDesign.Instance;
	}

	public static GameObject Find (string name) { return Host.Named (name); }
	public static bool Shown (string name) { return Find (name).activeInHierarchy; }
	public static string Text (string name) { return Find (name).GetComponent<Text> ().text; }
	public static bool Interactable (string name) { return Find (name).GetComponent<Button> ().interactable; }
	public static void Touch (string name, string other) { Host.Touch (Find (name), Find (other)); }
	public static Rigidbody Body { get { return Find ("BikeBody").GetComponent<Rigidbody> (); } }
}
