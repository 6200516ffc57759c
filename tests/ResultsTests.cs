/*
 * Sets a race result directly on the kept Activity object, enters the results level for one frame,
 * and checks the cash, xp and score paid.
 */
using UnityEngine;
using Xunit;

public class ResultsTests : Game
{
	static void Result(string stat, string race)
	{
		Enter(3);
		activity activity = Script<activity>("Activity");
		(activity.stat, activity.arata) = (stat, race);
		Enter(5);
		Player.Frame();
	}

	static (int, int, int) Paid() => (PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("xp"), PlayerPrefs.GetInt("score"));

	[Fact]
	public void AWinAndALossPayByRaceOnceOnly()
	{
		Progress();
		Host.Start();
		Enter(2);
		Result("winner", "ks");
		Assert.Equal((1500, 10, 11500), Paid());
		Assert.Equal("win", Script<Renderer>("rezultat").material.mainTexture.name);
		Do("click done");
		Assert.Equal(2, Application.loadedLevel);
		Result("loser", "dm");
		// The dm loss adds 75 cash, 4 xp and 75 score to the previous totals, and the earlier win
		// is not paid a second time.
		Assert.Equal((1575, 14, 11575), Paid());
		Assert.Equal("lost", Script<Renderer>("rezultat").material.mainTexture.name);
	}
}
