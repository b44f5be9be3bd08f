using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test from nothing: no objects, no saved data, then the start's scene.
public static class Game
{
	public static void Start(bool debug = false)
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Debug.isDebugBuild = debug;
		Scene.Build();
	}

	// The next run of the program: the saved data stays.
	public static void Restart()
	{
		Engine.Clear();
		Scene.Build();
	}

	public static bool Active(string name)
	{
		return Scene.Find(name).activeSelf;
	}

	public static Vector3 Position(string name)
	{
		return Scene.Find(name).transform.position;
	}

	public static T Get<T>(string name)
	{
		return Scene.Find(name).GetComponent<T>();
	}

	// Runs the start's commands and returns what they printed.
	public static string Run(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string command in commands)
			{
				Program.Command(command);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
