// The host program: does the engine's part for the game's scripts. It registers the scenes,
// starts in Main_menu and takes typed commands, one a line, printing the screen after each.
using System;
using System.Linq;
using RAIN.Core;
using UnityEngine;

public static class Program
{
	const string Usage = "commands: click X Y, wait S, send OBJECT MESSAGE, memory OBJECT ITEM true|false, look";

	public static void Main ()
	{
		Scenes.Register ();
		PlayerLoop.Load (0);
		PlayerLoop.Frame ();
		Print ();
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine ()) != null)
		{
			string[] w = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			if (Run (w))
				Print ();
			else
				Console.WriteLine ("? " + line.Trim () + " (" + Usage + "; OBJECT an active one)");
		}
	}

	static bool Run (string[] w)
	{
		float a, b;
		bool on;
		GameObject g = w.Length > 1 ? GameObject.Find (w[1]) : null;
		switch (w[0] + w.Length)
		{
		case "click3":
			if (!float.TryParse (w[1], out a) || !float.TryParse (w[2], out b))
				return false;
			PlayerLoop.Click (a, b);
			return Step ();
		case "wait2":
			if (!float.TryParse (w[1], out a))
				return false;
			for (int i = (int)Math.Round (a / PlayerLoop.step); i > 0 && !PlayerLoop.quit; i--)
				PlayerLoop.Frame ();
			return true;
		case "send3":
			if (g == null)
				return false;
			g.SendMessage (w[2]);
			return Step ();
		case "memory4":
			if (g == null || g.GetComponent<AIRig> () == null || !bool.TryParse (w[3], out on))
				return false;
			g.GetComponent<AIRig> ().AI.WorkingMemory.SetItem (w[2], on);
			return Step ();
		case "look1":
			foreach (GameObject o in PlayerLoop.objects)
				if (o.activeInHierarchy)
					Console.WriteLine ("  " + o.name + " at " + o.transform.position + " rotation " + o.transform.rotation);
			return true;
		}
		return false;
	}

	/// <summary>One frame, and one more when it loaded a scene, so that the new scene is drawn.</summary>
	static bool Step ()
	{
		if (PlayerLoop.Frame ())
			PlayerLoop.Frame ();
		return true;
	}

	static void Print ()
	{
		Console.WriteLine ("== " + Application.loadedLevelName + " (" + Application.loadedLevel + ") timeScale " + Time.timeScale);
		foreach (var d in PlayerLoop.drawn)
			Console.WriteLine ("  " + d.Key.Replace ("\n", " ") + " " + d.Value);
		foreach (var l in PlayerLoop.log.GroupBy (l => l))
			Console.WriteLine ("  log: " + l.Key + (l.Count () > 1 ? " (x" + l.Count () + ")" : ""));
		PlayerLoop.log.Clear ();
	}
}
