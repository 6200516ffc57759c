/*
 * Walks the showroom with the intro skipped. It checks that next and prev move through six cars
 * with each end button hidden, and that buy only goes through when the cash covers the price.
 */
using UnityEngine;
using Xunit;

public class ShowroomTests : Game
{
	[Fact]
	public void NextAndPrevWalkTheSixCarsAndStopAtBothEnds()
	{
		// With movie saved as 1, career opens the showroom directly instead of the intro.
		PlayerPrefs.SetInt("movie", 1);
		Host.Start();
		Do("click career");
		Assert.True(Shows("bokawe"));
		Assert.False(Shows("prev"));
		foreach (string car in new[] { "lapellini", "cahovell", "spedas", "tisubhi", "ferrasti" })
		{
			Do("click next");
			Assert.True(Shows(car));
		}
		Assert.False(Shows("next"));
		Do("click prev");
		Assert.True(Shows("tisubhi"));
	}

	[Fact]
	public void BuyTakesThePriceOnlyWithEnoughCash()
	{
		PlayerPrefs.SetInt("movie", 1);
		Host.Start();
		// Five nexts reach the last car, which the 10000 starting cash cannot buy, so neither cash
		// nor car is saved.
		Do("click career", "click next", "click next", "click next", "click next", "click next", "click buy");
		Assert.True(Shows("aint"));
		Assert.Equal(10000, PlayerPrefs.GetInt("cash"));
		Assert.False(PlayerPrefs.HasKey("car"));
		Do("wait 2");
		Assert.False(Shows("aint"));
		Do("click prev", "click buy");
		Assert.True(Shows("purchased"));
		Assert.Equal("Sewrool", PlayerPrefs.GetString("car"));
		// The previous car costs the whole 10000, leaving 0 cash and granting 5 xp.
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
		Assert.Equal(5, PlayerPrefs.GetInt("xp"));
		Do("wait 2");
		Assert.False(Shows("purchased"));
		Do("click done");
		Assert.Equal(2, Application.loadedLevel);
	}
}
