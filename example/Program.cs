using System;

// Reads the player's commands from standard input, one a line, and prints what a person would see or hear.
public static class Program
{
	public static int Main()
	{
		Host.Start(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null)
			Host.Run(line);
		return UnityEngine.Engine.Errors == 0 ? 0 : 1;
	}
}
