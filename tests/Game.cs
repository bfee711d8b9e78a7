using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh install with the menu loaded, and plays as the example's
/// commands do.
/// </summary>
public class Game {
	public Game ()
	{
		Engine.Reset ();
		Program.Start ();
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines) Program.Do (line);
	}

	// Finds inactive objects too.
	protected static GameObject Obj (string name)
	{
		return Engine.objects.Find (o => o.name == name);
	}

	protected static bool Active (string name)
	{
		return Obj (name).activeSelf;
	}

	protected static string Text ()
	{
		return Obj ("Instructiontext").GetComponent<Text> ().text;
	}

	// What the lines print.
	protected static string Output (params string[] lines)
	{
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			Do (lines);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
