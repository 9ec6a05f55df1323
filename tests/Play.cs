using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's commands on its scenes and gives what it printed, as a player would see it.
static class Play
{
	public static string Run(params string[] commands)
	{
		var screen = new StringWriter();
		Host.Start(screen);
		foreach (string command in commands)
			Host.Run(command);
		return screen.ToString();
	}

	public static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

	// Runs the commands and requires that no error line was printed.
	public static string Clean(params string[] commands)
	{
		string output = Run(commands);
		Assert.DoesNotContain("error ", output);
		Assert.Equal(0, Engine.Errors);
		return output;
	}
}
