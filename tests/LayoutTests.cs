/*
 * Checks the GUI texture insets in levels 1 to 4 against a 1280-wide layout. It also checks that
 * the named objects kept across level loads are still the same instances after entering level 4.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : Game
{
	/// <summary>
	/// Reads the pixelInset of the named object's GUITexture as text, so each expectation is
	/// compared against rounded strings such as (0, 669.6, 1280, 57.6).
	/// </summary>
	static string Inset(string name) => Script<GUITexture>(name).pixelInset.ToString();

	[Fact]
	public void TheLayoutFollowsTheScreenAndTheKeptObjectsLiveOn()
	{
		Progress();
		Host.Start();
		string[] kept = { "Activity", "Music", "status", "EventSystem", "ExitCanvas", "newGameExit", "Sageata", "SageataImage" };
		GameObject[] before = System.Array.ConvertAll(kept, GameObject.Find);
		Assert.Equal("(0, 669.6, 1280, 57.6)", Inset("status"));
		Enter(2);
		Assert.Equal("(0, 0, 1280, 662.4)", Inset("map"));
		Enter(3);
		Assert.Equal("(-5, -228.6, 1290, 423.5)", Inset("carbon"));
		// Level 3 parks the Music object at 5000 on every axis, and level 4 moves it back, as the
		// later assertion shows.
		Assert.Equal(new Vector3(5000, 5000, 5000), GameObject.Find("Music").transform.position);
		Enter(4);
		Assert.Equal("(448, -36, 384, 384)", Inset("Rpm"));
		Assert.Equal("(256, -148.8, 384, 384)", Inset("LRpm"));
		Assert.Equal("(640, -148.8, 384, 384)", Inset("RRpm"));
		Assert.Equal("(64, -108, 256, 384)", Inset("DShift"));
		Assert.NotEqual(new Vector3(5000, 5000, 5000), GameObject.Find("Music").transform.position);
		// Each element is compared with Unity object equality, so an object that is destroyed and
		// re-created under the same name fails here.
		Assert.Equal(before, System.Array.ConvertAll(kept, GameObject.Find));
	}
}
