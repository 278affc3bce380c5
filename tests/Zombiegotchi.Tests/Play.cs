// Boots the game as the example does and plays it through the host's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Play.DeleteSaves]

public static class Play
{
	/// <summary>
	/// Static and shared by every test; safe only because parallel runs are turned off above and
	/// DeleteSaves empties it after each test.
	/// </summary>
	static List<string> saves = new List<string>();

	// Deletes the temporary saves when the test ends.
	public class DeleteSaves : Xunit.Sdk.BeforeAfterTestAttribute
	{
		public override void After(MethodInfo test)
		{
			// Only saves that Boot created are listed, so a save passed back into Boot is deleted
			// once, with the test that made it.
			foreach (string save in saves) File.Delete(save);
			saves.Clear();
		}
	}

	// A fresh boot on a new temporary save (or on the given one, to read a saved game back).
	public static string Boot(string prefs = null)
	{
		// A new file each boot keeps one test's save out of the next.
		if (prefs == null) saves.Add(prefs = Path.Combine(Path.GetTempPath(), "zg-" + Guid.NewGuid().ToString("N") + ".prefs"));
		// Fixed seed, so the random choices and the numbers asserted from them repeat on every
		// run.
		UnityEngine.Random.seed = 1234;
		Host.Boot(prefs);
		Assert.Null(Player.lastException);
		return prefs;
	}

	// Runs the commands, one a line; each must be understood and run without an exception.
	public static string Do(params string[] commands)
	{
		foreach (string c in commands)
		{
			// Run returns false for a command the host does not understand; the command is the
			// failure message.
			Assert.True(Host.Run(c), c);
			Assert.True(Player.lastException == null, c + ": " + Player.lastException);
		}
		return Host.Screen();
	}

	// Runs the commands as Do does, and returns what the host printed as the frames ran (lines said under a voice).
	public static string Printed(params string[] commands)
	{
		StringWriter printed = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(printed);
		try { Do(commands); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}

	// Taps a list item and shows the screen 1.5 s later, before a voice the host would wait for has ended.
	public static string TapNow(string list, int n)
	{
		Assert.True(Get<UIScrollList>(list).Tap(n));
		Player.RunFor(1.5f);
		Assert.Null(Player.lastException);
		return Host.Screen();
	}

	public static ZGGame Game { get { return ZGGame.GetInstance(); } }
	public static ZGPlayerInfo Info { get { return ZGPlayerInfo.GetInstance(); } }

	public static T Get<T>(string field)
	{
		// Private fields are reached too; a misspelt name makes GetField return null and GetValue
		// throw.
		return (T)typeof(ZGGame).GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Game);
	}

	// New game to an accepted specimen in the lab, its first log played, at the basics note.
	public static string NewGameToLab()
	{
		Boot();
		Do("press OnMenuNewGame", "press OnGoToStorageRoom");
		return Do("press OnAcceptZombie");
	}
}

// Records the animation events an animator sends (its anim-ended event by its name).
public class Listener : DTMonoBehaviour
{
	public List<string> events = new List<string>();
	public override void OnEvent(DTEvent e) { events.Add(e is DTFlashAnimationEvent ? (e as DTFlashAnimationEvent).GetEventType() : e.GetName()); }
}
