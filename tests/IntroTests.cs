/*
 * Plays the career intro from the main menu using timed waits. It checks the order of the camera
 * cuts, the two subtitles, that smoke particles appear only after a short delay, and that the
 * showroom, level 1, follows with the movie pref saved.
 */
using UnityEngine;
using Xunit;

public class IntroTests : Game
{
	[Fact]
	public void TheMovieCutsSubtitlesAndGoesOnToTheShowroom()
	{
		Host.Start();
		Do("click career", "wait 9.5");
		Assert.Equal("camera1", Camera.main.gameObject.name);
		Assert.True(Shows("text1"));
		Do("wait 2.5");
		Assert.True(Shows("text2"));
		Do("wait 1.3");
		Assert.Equal("camera2", Camera.main.gameObject.name);
		Do("wait 1");
		Assert.Equal("camera3", Camera.main.gameObject.name);
		Assert.DoesNotContain("particles", printed.ToString());
		Do("wait 0.3");
		Assert.Contains("particles: Smoke", printed.ToString());
		Do("wait 4.3");
		// After the movie ends, level 6 is still loaded, and 0.3 seconds later level 1 replaces
		// it.
		Assert.Equal(6, Application.loadedLevel);
		Do("wait 0.3");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("movie"));
	}
}
