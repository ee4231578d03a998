// Plays the program as a person would: the scenes that play/ builds, driven by its typed commands.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
	readonly StringWriter output = new StringWriter ();

	protected Game ()
	{
		Console.SetOut (output);
		PlayerPrefs.Open (null);
		mainmenu.currentlevel = 1;
		mainmenu.currentdog = 0;
		mainmenu.vidx = mainmenu.levleselect = mainmenu.mainbool = false;
		GUIManager.islevelselection = GUIManager.isadmrevideo = false;
		AssemblyCSharp.StaticClass.score = 0;
		Time.timeScale = 1;
		AudioListener.pause = Engine.quit = false;
	}

	// Starts the program in the menu with these saved preferences ("key=value"); returns what it printed.
	protected string start (params string[] prefs)
	{
		foreach (string pref in prefs)
			PlayerPrefs.SetInt (pref.Split ('=') [0], int.Parse (pref.Split ('=') [1]));
		Scenes.Start ();
		return output.ToString ();
	}

	// Runs the commands and returns what the program printed meanwhile.
	protected string run (params string[] commands)
	{
		int mark = output.GetStringBuilder ().Length;
		foreach (string command in commands)
			Program.Run (command);
		return output.ToString ().Substring (mark);
	}

	protected static int count (string text, string line)
	{
		return Regex.Matches (text, Regex.Escape (line)).Count;
	}

	protected static GameObject find (string name)
	{
		return Program.find (name);
	}

	protected static bool shown (string name)
	{
		return find (name).activeInHierarchy;
	}

	protected static string text (string name)
	{
		return find (name).GetComponent<Text> ().text;
	}

	protected static int pref (string key)
	{
		return PlayerPrefs.GetInt (key);
	}

	public void Dispose ()
	{
		Assert.DoesNotContain ("Exception:", output.ToString ());
	}
}
