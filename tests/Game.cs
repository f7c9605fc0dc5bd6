using System.IO;
using UnityEngine;
using Xunit;

// The player loop is one for the whole program: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test on an empty level, with PlayerPrefs in a file of the tests' own.
static class Game
{
	public static void Empty()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "battleray-tests-prefs.txt");
		File.Delete(prefs);
		PlayerPrefs.Open(prefs);
		PlayerLoop.exceptions.Clear();
		PlayerLoop.RegisterLevel("Empty", () => { });
		PlayerLoop.Start("Empty");
	}

	// The _System object as its prefab holds it.
	public static SysData System()
	{
		GameObject system = new GameObject("_System");
		system.AddComponent<AudioSource>();
		system.AddComponent<TextData>();
		system.AddComponent<FadeInOut>();
		return system.AddComponent<SysData>();
	}
}
