using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The player loop is one for the whole program: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's levels with PlayerPrefs in a file of the tests' own, and reads the screen.
static class Game
{
	/// <summary>
	/// A fixed path, so a start with keepPrefs reads the file the last start wrote.
	/// </summary>
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "battleray-tests-prefs.txt");

	public static void Empty()
	{
		Start("Empty");
	}

	// A new start of the program at that level; keepPrefs keeps what the last run saved.
	public static void Start(string level, bool keepPrefs = false)
	{
		// Without keepPrefs every start begins with no saved options.
		if (!keepPrefs)
			File.Delete(prefs);
		PlayerPrefs.Open(prefs);
		// Cleared here so a test's check of exceptions sees only its own run's.
		PlayerLoop.exceptions.Clear();
		Levels.Register();
		PlayerLoop.RegisterLevel("Empty", () => { });
		PlayerLoop.Start(level);
		// One frame lets the level start before the screen is read.
		PlayerLoop.Frame();
	}

	// A skirmish battle of that captain, from the title screen, up to the first round's fight; the enemy's AI can be
	// turned off for the rules.
	public static SceneData Battle(EnumCaptain captain, bool enemyAI = true)
	{
		Start("StartLogo");
		SysData sysData = Find<SysData>("_System");
		sysData.SetIsSkirmish(true);
		sysData.SetCaptain(captain, true);
		Application.LoadLevel("Battlefield");
		// The assert below fails if this wait is too short to reach the battle.
		PlayerLoop.Wait(7.7f);
		Assert.Equal(EnumGameStatus.battle, sysData.GetGameStatus());
		Find<AIEnemy>("_SceneData").enabled = enemyAI;
		return Find<SceneData>("_SceneData");
	}

	// One side collects all the shadow data; then the next round's fight, or the battle's end.
	public static void EndRound(bool playerWins)
	{
		GUIBattlePainel gbp = Find<GUIBattlePainel>("_SceneData");
		if (playerWins)
			gbp.SetCurHackPlayer(1);
		else
			gbp.SetCurHackEnemy(1);
		PlayerLoop.Wait(1.1f + 2 + 4.6f);
	}

	public static void Click(string text)
	{
		// On failure the message lists the screen, to show what could be clicked.
		Assert.True(PlayerLoop.Click(text), "nothing to click is called " + text + ": " + string.Join(" | ", PlayerLoop.Screen()));
	}

	public static bool Shows(string text)
	{
		// The text must be the whole quoted string; a part of a longer label does not match.
		return PlayerLoop.Screen().Any(line => line.Contains("\"" + text + "\""));
	}

	public static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	// What the scripts print while the action runs.
	public static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			// Restored in finally so output stays with the console even when the action throws.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// The _System object as its prefab holds it.
	public static SysData System()
	{
		GameObject system = new GameObject("_System");
		system.AddComponent<AudioSource>();
		system.AddComponent<TextData>();
		system.AddComponent<FadeInOut>();
		// Added last: Unity runs Awake in AddComponent, so the other components are already on the
		// object.
		return system.AddComponent<SysData>();
	}
}
