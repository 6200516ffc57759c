/*
 * Checks the main menu. Career goes to level 6 the first time and to level 1 once the intro has
 * run. Reset clears only the progress keys, and OnMoreGames clears every pref.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void CareerPlaysTheIntroFirstThenTheShowroom()
	{
		Host.Start();
		Assert.False(Shows("reset"));
		Do("click career");
		Assert.Equal(6, Application.loadedLevel);
		Host.Start();
		Do("click career");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ResetDeletesTheProgressAndMoreGamesEveryPref()
	{
		Progress();
		PlayerPrefs.SetString("other", "kept");
		Host.Start();
		Do("click reset");
		// Keeps only the keys that still exist, so after reset the unrelated key must be the sole
		// survivor.
		Assert.Equal(new[] { "other" }, new[] { "car", "cash", "movie", "xp", "score", "other" }.Where(PlayerPrefs.HasKey));
		Assert.False(Shows("reset"));
		Do("send Buttons OnMoreGames");
		Assert.False(PlayerPrefs.HasKey("other"));
	}
}
