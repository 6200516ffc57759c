/*
 * Runs races from the map, through the race choice and the start delay, to the finish. It checks
 * the player car's speed cap and shifting, the rival picked for the saved progress, and the finish
 * result with the results levels that follow.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Game
{
	// From the map through the race choice to the start of the race.
	static void ToTheRace(string race)
	{
		Enter(2);
		// The 9.6 second wait goes past the 9.3 to 9.5 second window after which RacesTests sees
		// level 4 load.
		Do("click race", "click " + race, "click race", "wait 9.6");
	}

	static string Finish()
	{
		finish line = Script<finish>("finish");
		// Steps at most 3000 frames. A race that never finishes returns null and fails the
		// caller's assertion instead of hanging.
		for (int frame = 0; frame < 3000 && line.stat == null; frame++)
			Player.Frame();
		return line.stat;
	}

	[Fact]
	public void TheCarSpeedsUpToItsGearsCapAndShiftsByButtonsAndKeys()
	{
		Progress();
		Host.Start();
		ToTheRace("ks");
		Do("wait 4");
		// After 4 seconds in first gear, the static speed has stopped rising at 8.
		Assert.Equal(8, CarController.sped);
		Do("click shiftUp");
		Assert.Equal(2, Script<Gears>("Gars").gear);
		Assert.Contains("vibrate", printed.ToString());
		// Space shifts up like the button and b shifts down, so one key and one click take gear 3
		// back to 1.
		Do("key space", "wait 1");
		Assert.Equal(3, Script<Gears>("Gars").gear);
		Do("key b", "click shiftDown");
		Assert.Equal(1, Script<Gears>("Gars").gear);
	}

	[Fact]
	public void TheRivalIsOneTheXpAllowsWithItsShiftPointFallingByTheCar()
	{
		Progress();
		Host.Start();
		ToTheRace("ks");
		EnemyBehaviour starter = Script<EnemyBehaviour>("starter");
		Assert.Contains(starter.enemycar.name, new[] { "TisubhiE", "BokaweE", "CahovellE" });
		Assert.Equal("bruno", starter.enemycar.tag);
		Assert.Equal(12, starter.points);
		Assert.InRange(starter.coef, 45, 54);
	}

	[Fact]
	public void WhoeverCrossesTheFinishFirstWinsAndTheResultsFollow()
	{
		Progress();
		Host.Start();
		ToTheRace("ks");
		// Shifting up at these moments gets the player to the finish before the rival, while a
		// race with no shifts is lost.
		Do("wait 2.2", "key space", "wait 3.6", "key space", "wait 4.4", "key space");
		Assert.Equal("winner", Finish());
		Do("wait 1.4");
		Assert.Equal("FinishCamera", Camera.main.gameObject.name);
		Assert.Equal(4, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(5, Application.loadedLevel);
		// By the time the results level loads, both cars' static gear and speed are back at their
		// starting values, so the second race starts from the same state.
		Assert.Equal((1, 1f, 1, 1.5f), (CarController.gear, CarController.sped, EnemyBehaviour.gear, EnemyBehaviour.sped));
		ToTheRace("ks");
		Assert.Equal("loser", Finish());
	}
}
