using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

// Unity's part: opens the scenes that Scenes.cs builds and runs them on the player's commands, one a line:
// pref KEY VALUE, load SCENE, wait SECONDS, tap OBJECT METHOD [ARG], walk OBJECT TARGET, key NAME, shoot OBJECT.
public static class Host
{
	public static void Start(TextWriter screen)
	{
		Engine.Reset();
		Engine.Out = screen;
		Scenes.Register();
	}

	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		string rest = words.Length > 1 ? words[1] : "";
		try
		{
			switch (words[0])
			{
				case "pref": Pref(rest); break;
				case "load": Engine.LoadScene(rest); break;
				case "wait": Wait(float.Parse(rest, CultureInfo.InvariantCulture)); break;
				case "tap": Tap(rest); break;
				case "walk": Walk(rest); break;
				case "key":
					Engine.PressKey(Enum.Parse<KeyCode>(rest));
					Engine.Step();
					break;
				case "shoot": Shoot(rest); break;
				default: Console.Error.WriteLine("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			Console.Error.WriteLine("cannot read the command \"" + line + "\": " + e.Message);
		}
	}

	static void Pref(string rest)
	{
		string[] kv = rest.Split(' ', 2);
		if (int.TryParse(kv[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
			PlayerPrefs.SetInt(kv[0], i);
		else if (float.TryParse(kv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
			PlayerPrefs.SetFloat(kv[0], f);
		else
			PlayerPrefs.SetString(kv[0], kv[1]);
	}

	static void Wait(float seconds)
	{
		for (int frames = (int)Math.Round(seconds / Engine.FrameTime); frames > 0; frames--)
			Engine.Step();
	}

	// An object of the scene by name: an active one first.
	public static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name) ?? Engine.SceneObjects.FirstOrDefault(o => o.name == name);
		if (found == null)
			Console.Error.WriteLine("no object named " + name);
		return found;
	}

	// Words of a command; a name with spaces is written in quotes ("Torch (1)").
	static string[] Words(string rest) => Regex.Matches(rest, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();

	// A touch on a UI button (or an animation event) wired to a script method on an object, or a UI control moved (a slider's value).
	static void Tap(string rest)
	{
		string[] words = Words(rest);
		GameObject target = Find(words[0]);
		foreach (Component component in target == null ? new Component[0] : target.GetComponents<Component>())
		{
			MethodInfo method = component.GetType().GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public) ?? component.GetType().GetProperty(words[1])?.SetMethod;
			if (method == null || method.GetParameters().Length != words.Length - 2)
				continue;
			Engine.Send(component, method, method.GetParameters().Select((p, i) => Parse(words[2 + i], p.ParameterType)).ToArray());
			return;
		}
		Console.Error.WriteLine("no method " + string.Join(" ", words.Take(2)));
	}

	static object Parse(string word, Type type)
	{
		if (type == typeof(Color))
		{
			float[] c = word.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			return new Color(c[0], c[1], c[2]);
		}
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	// The player (or the wolf, or a zombie) moves onto another object's position, with its whole body.
	static void Walk(string rest)
	{
		string[] words = Words(rest);
		GameObject mover = Find(words[0]), target = Find(words[1]);
		if (mover == null || target == null)
			return;
		Transform body = mover.transform.root.tag == mover.tag ? mover.transform.root : mover.transform;
		body.position = body.position + (target.transform.position - mover.transform.position);
	}

	// The player's shot kills an NPC: the kit destroys it as the NPC dies.
	static void Shoot(string rest)
	{
		GameObject npc = Find(Words(rest)[0]);
		if (npc != null)
			GameObject.Destroy(npc);
	}
}
