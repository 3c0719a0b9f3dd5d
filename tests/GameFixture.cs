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

	// Saved-game lines ("int ImS 5000") written before the start, as a user may edit the file.
	protected void Profile(params string[] lines) { File.AppendAllLines(Prefs, lines); }

	protected void Launch(int seed = 7)
	{
		GameHost.Start(Prefs, seed);
		Engine.ErrorOutput = Errors.Add;
		GameHost.Wait(4);
	}

	// Quits (PlayerPrefs are written, as on quitting) and starts again on the same saved game.
	protected void Restart()
	{
		PlayerPrefs.Save();
		Launch();
	}

	// Main menu > Start > Start, then the 3 s fade and a few seconds of play.
	protected void StartMission(int seed = 7)
	{
		Launch(seed);
		Click("Start");
		Click("Start");
		GameHost.Wait(5);
	}

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	protected static GameStats Stats { get { return Find<GameStats>("GameStats"); } }
	protected static MenuInterface Menu { get { return Find<MenuInterface>("Main Camera"); } }
	protected static PlayerShip Player { get { return Find<PlayerShip>("Player"); } }
	protected static string Screen() { return GameHost.Screen(); }
	protected static void Click(string which) { Assert.True(GameHost.Click(which), "no button " + which + "\n" + GameHost.Screen()); }

	// The n-th button (from 1) whose text is exactly this.
	protected static void ClickNth(string text, int n)
	{
		GUI.Element[] buttons = GUI.LastScreen.Where(e => e.button).ToArray();
		int index = Enumerable.Range(0, buttons.Length).Where(i => buttons[i].text == text).Skip(n - 1).First();
		Click((index + 1).ToString());
	}

	protected static int Count(string prefix) { return Engine.ActiveObjects().Count(g => g.name.StartsWith(prefix)); }

	public void Dispose()
	{
		Engine.ErrorOutput = Console.Error.WriteLine;
		if (File.Exists(Prefs)) File.Delete(Prefs);
	}
}
