using System;
using System.IO;
using System.Linq;
using Host;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scripts in host/'s scenes, with the host's own commands, on saves of the test's own.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "freekick-tests", Guid.NewGuid() + ".txt"));
		Engine.Reset();
		Engine.Seed(7);
		ControllerScript.isGameEnd = false;
		ControllerScript.numberOfTimesGameFinish = 0;
		ControllerScript.userConstantlyPlayedLevel = 0;
		Constants.canDestory = true;
	}

	protected static void Open(string scene, int level = 1, string mode = null)
	{
		Scenes.Open(scene, mode ?? Constants.GAME_MODE_PLAY_LEVELS, level);
		Wait(1 / 30f);
	}

	protected static void Do(string line) { Program.Run(line.Split(' ')); }

	protected static void Wait(float seconds) { Program.Wait(seconds); }

	protected static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

	protected static bool Menu(string name) { return Engine.Objects.Any(g => Engine.PathOf(g) == "SubMenus/" + name); }

	protected static GameObject Ball { get { return GameObject.Find("Ball"); } }

	/// <summary>Waits through the level description, then taps its Play button.</summary>
	protected static void Begin()
	{
		Wait(2);
		Do("tap HUDManager StartGameplay");
	}

	protected static void Kick()
	{
		Do("swipe 540 200 540 1000 0.3");
		Wait(0.5f);
	}

	/// <summary>A kick into the goal mouth at (x, y), then the 2 s until the next shot.</summary>
	protected static void Goal(float x, float y)
	{
		Kick();
		Do("move Ball " + x + " " + y + " 30");
		Do("enter Goal Ball");
		Wait(2.2f);
	}

	/// <summary>A kick that first touches the named object, then the 2 s until the next shot.</summary>
	protected static void Hit(string what)
	{
		Kick();
		Do("collide Ball " + what);
		Wait(2.2f);
	}
}
