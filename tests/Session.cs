using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep static state, as a game does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new run of the host, as `dotnet run --project example` starts one, with its printed lines kept.
/// The engine has one open scene: a new session ends the one before.
/// </summary>
public class Session
{
	readonly StringWriter output = new StringWriter();
	int read;
	public readonly Game Game;
	/// <summary>What the run printed as it opened its first scene.</summary>
	public readonly string Opened;

	public Session(string scene = "Menu")
	{
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		Game = new Game(scene);
		Opened = Run();
	}

	/// <summary>Plays the typed commands and gives what was printed since the last call.</summary>
	public string Run(params string[] commands)
	{
		foreach (string command in commands)
			Game.Run(command);
		string printed = output.ToString().Substring(read);
		read += printed.Length;
		return printed;
	}

	/// <summary>How far along the track the named racer is.</summary>
	public static float Z(string racer)
	{
		return GameObject.Find(racer).transform.localPosition.z;
	}
}
