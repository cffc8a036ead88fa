// The start: opens "Menu" (or the scene named as the argument) and plays the typed commands of
// standard input, one a line, until the input ends or the game quits. See Game.cs and README.md.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Game game = new Game(args.Length > 0 ? string.Join(" ", args) : "Menu");
		string line;
		while (game.Running && (line = Console.ReadLine()) != null)
			game.Run(line);
	}
}
