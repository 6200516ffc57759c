/*
 * Enters the map with no saved progress, checks that the defaults are shown and stored, and checks
 * that the race button loads level 3.
 */
using UnityEngine;
using Xunit;

public class MapTests : Game
{
	[Fact]
	public void AFreshStartSavesTheDefaultsAndTheRaceButtonOpensTheRaces()
	{
		Host.Start();
		Enter(2);
		foreach (string text in new[] { "cash: 10000", "xp: 0", "car: N/A", "score: 10000" })
			Assert.True(Shows(text), text);
		Assert.Equal("N/A", PlayerPrefs.GetString("car"));
		Assert.Equal(10000, PlayerPrefs.GetInt("score"));
		Do("click race");
		Assert.Equal(3, Application.loadedLevel);
	}
}
