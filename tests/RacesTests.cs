/*
 * Checks the race choice level. Without a car, the race button briefly shows nocar and stays on
 * level 3. With a car, it plays the engine sound, shows load, and reaches level 4 between 9.3 and
 * 9.5 seconds later.
 */
using UnityEngine;
using Xunit;

public class RacesTests : Game
{
	[Fact]
	public void RaceWithoutACarShowsNocarAndStays()
	{
		Host.Start();
		Enter(2);
		Do("click race", "click dk");
		Assert.True(Shows(" Vegas Ave. Race"));
		Assert.True(Shows("bifat"));
		Do("click race");
		Assert.True(Shows("nocar"));
		Do("wait 2");
		Assert.False(Shows("nocar"));
		Assert.Equal(3, Application.loadedLevel);
		Do("click showroom");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void RaceWithACarStartsTheEngineAndLoadsTheRaceLater()
	{
		Progress();
		Host.Start();
		Enter(2);
		Do("click race", "click ks", "click race");
		Assert.Contains("sound: enginesound", printed.ToString());
		Assert.True(Shows("load"));
		Do("wait 9.3");
		Assert.Equal(3, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(4, Application.loadedLevel);
	}
}
