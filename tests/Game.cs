using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the player's commands through example/ and keeps all that is printed.</summary>
static class Game {
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".json");
	public static readonly string[] ToLevel = { "wait 0.2", "click Play", "wait 0.2", "click GO", "wait 0.2" };

	/// <summary>A new player, with no saved progress, on the main menu.</summary>
	public static string New(params string[] commands) {
		File.Delete(prefs);
		return Restart(commands);
	}

	/// <summary>The game started again on the main menu, with the saved progress.</summary>
	public static string Restart(params string[] commands) {
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Commands.Start();
		UnityEngine.Random.seed = 3;
		return Do(commands);
	}

	public static string Do(params string[] commands) {
		return Log(() => {
			foreach (string command in commands) Console.WriteLine(Commands.Run(command));
		});
	}

	/// <summary>What the action prints.</summary>
	public static string Log(Action action) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}

	/// <summary>The last screen printed.</summary>
	public static string Last(string output) { return output.Substring(output.LastIndexOf("scene ")); }

	public static void Save(string key, int value) { HTSecuredPlayerPrefs.setInt(key, value); }
	public static string Prefs() { return File.ReadAllText(prefs); }
	public static int Count(string text, string part) { return text.Split(part).Length - 1; }

	public static T Find<T>() { return All<T>().FirstOrDefault(); }
	public static T[] All<T>() { return Host.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray(); }

	public static GameObject Spawn(string prefab, float x, float y) {
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab), new Vector3(x, y), Quaternion.identity);
	}
}
