using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the program afresh with the example's scenes, drives it with the typed
/// commands and fails on any exception the scripts printed.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Player.Reset();
		Scenes.Register();
	}

	public virtual void Dispose()
	{
		Assert.DoesNotContain(Player.Output, line => line.StartsWith("Exception:"));
	}

	/// <summary>One typed command, as the example runs it.</summary>
	protected static void Do(string command)
	{
		if (Program.Run(command.Split(' '))) Player.Frame();
	}

	protected static string Get(string path) { return Program.Show(Program.Get(path)); }
	protected static T Part<T>() where T : Component { return UnityEngine.Object.FindObjectOfType<T>(); }
	protected static bool Printed(string line) { return Player.Output.Contains(line); }

	/// <summary>Frames until one of the scenes is loaded and started.</summary>
	protected static void WaitFor(params string[] scenes)
	{
		for (int i = 0; i < 1200 && !scenes.Contains(Player.Scene); i++) Player.Frame();
		Assert.Contains(Player.Scene, scenes);
		Player.Frame();
	}

	/// <summary>Starts the program from its first scene, as a launch does.</summary>
	protected static void Launch()
	{
		Player.Load("Splash");
		WaitFor("Menu", "CityGame");
	}

	/// <summary>A launch after the tutorial: the menu's tap page.</summary>
	protected static void OpenMenu()
	{
		PlayerPrefs.SetString(GameEnum.tutorialmode, "true");
		Launch();
		Assert.Equal("Menu", Player.Scene);
	}
}
