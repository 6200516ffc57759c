// What the tests share: each starts a new game through the host example and reads what it prints.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
	protected readonly StringWriter printed = new StringWriter();

	protected Game()
	{
		Console.SetOut(printed);
		PlayerPrefs.DeleteAll();
		// The scripts' statics as a new process starts them.
		(CarController.gear, CarController.sped, EnemyBehaviour.gear, EnemyBehaviour.sped) = (1, 0, 1, 0);
	}

	public void Dispose() => Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Do(command);
	}

	protected static bool Shows(string what) => GUI.drawn.Any(d => d.what == what);
	protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	// What the level is entered by elsewhere in play, given straight.
	protected static void Enter(int level)
	{
		Application.LoadLevel(level);
		Player.Frame();
		Player.Frame();
	}

	// Saved progress of a player who has seen the intro and bought the Sewrool.
	protected static void Progress()
	{
		PlayerPrefs.SetString("car", "Sewrool");
		PlayerPrefs.SetInt("cash", 0);
		PlayerPrefs.SetInt("xp", 5);
		PlayerPrefs.SetInt("score", 10000);
		PlayerPrefs.SetInt("movie", 1);
	}
}
