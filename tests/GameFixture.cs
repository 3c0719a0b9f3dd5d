// Starts the game through the host, on a fresh saved-game file, as the start program does.
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	protected readonly System.Collections.Generic.List<string> Errors = new System.Collections.Generic.List<string>();

	protected void Launch(int seed = 7)
	{
		GameHost.Start(Prefs, seed);
		Engine.ErrorOutput = Errors.Add;
		GameHost.Wait(4);
	}

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static GameStats Stats { get { return Find<GameStats>("GameStats"); } }
	protected static MenuInterface Menu { get { return Find<MenuInterface>("Main Camera"); } }
	protected static string Screen() { return GameHost.Screen(); }
	protected static void Click(string which) { Assert.True(GameHost.Click(which), "no button " + which + "\n" + GameHost.Screen()); }

	public void Dispose()
	{
		Engine.ErrorOutput = Console.Error.WriteLine;
		if (File.Exists(Prefs)) File.Delete(Prefs);
	}
}
