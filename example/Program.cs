// Does Unity's part for Battleray Armies: starts a level (StartLogo unless another is named), then reads commands,
// one a line, runs the frames and prints what the screen shows after each command.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

static class Program
{
	const string Usage = "commands: click TEXT (a button, toggle or grid item, by its text or style name), key Escape, wait SECONDS, quit";

	static void Main(string[] args)
	{
		// Player prefs live in a text file under the user's local application data folder.
		PlayerPrefs.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BattlerayArmies", "PlayerPrefs.txt"));
		Levels.Register();
		PlayerLoop.Start(args.Length > 0 ? args[0] : "StartLogo");
		// Running one frame before the first Show lets every behaviour's Start run and fills the
		// drawn controls that Show prints.
		PlayerLoop.Frame();
		Show();
		Console.WriteLine(Usage);
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
		{
			// Splitting into at most two parts keeps any spaces inside the text of a click
			// command.
			string[] command = line.Trim().Split(new[] { ' ' }, 2);
			if (command[0] == "quit")
				break;
			// Click needs a text, and key and wait also need their argument: the key must be an
			// exact KeyCode name, and the seconds are parsed with the invariant culture, so 0.5
			// works in any locale.
			if (command[0] == "click" && command.Length == 2)
			{
				if (!PlayerLoop.Click(command[1]))
					Console.WriteLine("nothing to click is called \"" + command[1] + "\"");
			}
			else if (command[0] == "key" && command.Length == 2 && Enum.IsDefined(typeof(KeyCode), command[1]))
				PlayerLoop.Key((KeyCode)Enum.Parse(typeof(KeyCode), command[1]));
			else if (command[0] == "wait" && command.Length == 2 && float.TryParse(command[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				PlayerLoop.Wait(seconds);
			else
			{
				// Anything else, including wait with an unparsable number, prints the usage and
				// skips Show.
				Console.WriteLine(Usage);
				continue;
			}
			// A command that set quit ends the loop without showing the screen.
			if (!PlayerLoop.quit)
				Show();
		}
	}

	static void Show()
	{
		Console.WriteLine("--- " + Application.loadedLevelName + ", " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s ---");
		foreach (string control in PlayerLoop.Screen())
			Console.WriteLine("  " + control);
	}
}
