// The start: it does the engine's part that Unity would, and no more. It builds the game's two
// scenes in code (Scenes.cs), plays frames and takes typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		PlayerPrefs.Open ("playerprefs.txt");
		Scenes.Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Run (line);
		PlayerPrefs.Save ();
	}

	public static void Run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try {
			switch (words [0]) {
			case "click":
				click (words [1], words.Length > 2 ? words [2] : null);
				Engine.Frame ();
				break;
			case "wait":
				for (int i = (int)Math.Round (float.Parse (words [1], CultureInfo.InvariantCulture) / Engine.frame); i > 0 && !Engine.quit; i--)
					Engine.Frame ();
				break;
			case "key":
				Input.down.Add (Enum.Parse<KeyCode> (words [1]));
				Engine.Frame ();
				break;
			case "show":
				foreach (string name in words.Skip (1))
					show (name);
				break;
			case "prefs":
				foreach (string pref in PlayerPrefs.lines)
					Console.WriteLine (pref);
				break;
			case "quit":
				Engine.quit = true;
				break;
			default:
				throw new FormatException ("unknown command " + words [0]);
			}
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
			Console.WriteLine ("? " + e.Message + "; commands: click TYPE.METHOD [ARG], wait SECONDS, key KEY, show NAME..., prefs, quit");
		}
	}

	// As a button's OnClick does: the public method on the loaded scene's TYPE component.
	static void click (string target, string arg)
	{
		int dot = target.LastIndexOf ('.');
		Type type = typeof(mainmenu).Assembly.GetType (target.Substring (0, Math.Max (dot, 0)));
		UnityEngine.Object script = type == null ? null : UnityEngine.Object.FindObjectOfType (type);
		MethodInfo method = script == null ? null : type.GetMethod (target.Substring (dot + 1));
		if (method == null)
			throw new ArgumentException ("nothing to click at " + target);
		int number;
		object[] args = method.GetParameters ().Length == 0 ? null : new object[] { int.TryParse (arg, out number) ? number : (object)arg };
		Engine.run (() => method.Invoke (script, args));
	}

	// The object of that name, an active one first; null if there is none.
	public static GameObject find (string name)
	{
		return Engine.objects.Where (o => o.name == name).OrderBy (o => !o.activeInHierarchy).FirstOrDefault ();
	}

	static void show (string name)
	{
		GameObject o = find (name);
		if (o == null) {
			Console.WriteLine (name + ": not found");
			return;
		}
		string line = name + ": " + (o.activeInHierarchy ? "active" : "inactive");
		if (o.GetComponent<Text> () != null)
			line += ", text \"" + o.GetComponent<Text> ().text + "\"";
		if (o.GetComponent<Image> () != null)
			line += ", sprite " + o.GetComponent<Image> ().sprite.name;
		if (o.GetComponent<Button> () != null)
			line += ", interactable " + o.GetComponent<Button> ().interactable;
		if (o.GetComponent<Animation> () != null)
			line += ", playing " + o.GetComponent<Animation> ().playing;
		Console.WriteLine (line + ", at " + o.transform.position);
	}
}
