using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's commands on its scenes and gives what it printed, as a player would see it.
static class Play
{
	/// <summary>
	/// One writer per run, shared by Then. This static state is why parallel test runs are disabled
	/// for the assembly.
	/// </summary>
	static StringWriter screen;

	// A new run: nothing saved, no scene.
	public static string Run(params string[] commands)
	{
		screen = new StringWriter();
		Host.Start(screen);
		return Then(commands);
	}

	// More commands in the same run; gives what they printed.
	public static string Then(params string[] commands)
	{
		// The length is taken before the commands run, so Then returns only the text they added.
		int before = screen.GetStringBuilder().Length;
		foreach (string command in commands)
			Host.Run(command);
		return screen.ToString().Substring(before);
	}

	public static T Get<T>(string name) => Host.Find(name).GetComponent<T>();

	// A campaign level started as a returning player (crosshair already chosen), 3 s in, with no error.
	public static string Level(int level) => Clean("pref Selected_level " + level, "pref crosshair_set 1", "load Level1", "wait 3");

	// Requires these printed lines, in this order, with others between them allowed.
	public static void Ordered(string output, params string[] lines)
	{
		int at = 0;
		foreach (string line in lines)
		{
			// Each search starts past the end of the previous match, so a line listed twice must
			// be printed twice, in that order.
			int found = output.IndexOf(line, at);
			Assert.True(found >= 0, "missing in order: " + line + "\n---\n" + output);
			at = found + line.Length;
		}
	}

	// Runs the commands and requires that no error line was printed.
	public static string Clean(params string[] commands)
	{
		string output = Run(commands);
		// The trailing space means text like "errors" without a following space does not match.
		Assert.DoesNotContain("error ", output);
		Assert.Equal(0, Engine.Errors);
		return output;
	}
}
