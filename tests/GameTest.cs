using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a fresh game at the title screen, as the example does, and drives it by the
// example's own commands. What the game logs (sounds among it) goes to log.
public abstract class GameTest
{
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Console.SetError(log);
		Program.Start();
	}

	// Runs the commands, one a line, and returns what they print.
	protected static string Run(string commands)
	{
		var output = new StringWriter();
		foreach (string line in commands.Split('\n'))
			Program.Command(line.Trim(), output);
		return output.ToString();
	}

	protected static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static GameLogic Logic { get { return Scenes.gameLogic.GetComponent<GameLogic>(); } }

	protected static string Scene { get { return Application.loadedLevelName; } }

	// From the title, through the intro, to the options screen.
	protected static void OpenOptions()
	{
		Run("wait 7\npress A_1\nwait 1.5");
	}

	// Through the options screen, pad 1 choosing the player count, into a match where every player
	// has landed at its spawn point.
	protected static void StartMatch(int players = 2)
	{
		OpenOptions();
		Run("press Start_1");
		for (int count = 2; count < players; count++)
			Run("axis L_XAxis_1 1\nwait 0.1\naxis L_XAxis_1 0\nwait 0.5");
		Run("press A_1\nwait 5.5");
	}

	protected static playerControl Player(int id)
	{
		return GameObject.FindGameObjectWithTag("Player " + id).GetComponent<playerControl>();
	}

	protected static Vector3 Position(int id)
	{
		return Player(id).transform.position;
	}
}
