/*
 * Checks the menu's exit dialog through the host. Escape stops time, shows the five dialog images
 * and hides the cash line, and Continue undoes all three; More Games prints the URL it opens and
 * Quit stops the player.
 */
using UnityEngine;
using Xunit;
using Image = UnityEngine.UI.Image;

public class ExitTests : Game
{
	static readonly string[] dialog = { "ExitPanel", "ContinueExit", "MoreGamesExit", "QuitExit", "newGameExit" };

	[Fact]
	public void EscapePausesAndContinueResumes()
	{
		Host.Start();
		Do("key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.All(dialog, name => Assert.True(Script<Image>(name).enabled));
		Assert.False(Shows("cash: 0"));
		Do("send ExitCanvas OnContinue");
		Assert.Equal(1, Time.timeScale);
		Assert.All(dialog, name => Assert.False(Script<Image>(name).enabled));
		Assert.True(Shows("cash: 0"));
	}

	[Fact]
	public void MoreGamesOpensThePublishersSearchAndQuitQuits()
	{
		Host.Start();
		Do("send ExitCanvas OnMoreGames", "send ExitCanvas OnQuit");
		Assert.Contains("open URL: market://search?q=pub:Sample+Games+Ltd", printed.ToString());
		Assert.True(Player.quit);
	}
}
