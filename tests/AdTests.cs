using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using Image = UnityEngine.UI.Image;

public class AdTests : Game
{
	[Fact]
	public void TheAdIsFetchedShownAndOpened()
	{
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + AdServer.Start(0));
		Host.Start();
		Assert.Equal("market://details?id=com.example.app", Script<ExitScript>("ExitCanvas").link);
		Assert.Equal("ad", Script<Image>("SageataImage").sprite.name);
		Assert.Equal((200, 100), (Script<Image>("newGameExit").sprite.texture.width, Script<Image>("newGameExit").sprite.texture.height));
		Do("send Sageata OnSageataLeft", "wait 0.3");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(640, GameObject.Find("SageataImage").transform.position.x, 0.5f);
		Do("send Sageata OnImage");
		Assert.Contains("open URL: market://details?id=com.example.app", printed.ToString());
		Do("send Sageata OnSageataRight");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AFailedAdRequestLeavesThePanelEmpty()
	{
		TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		// The port is bound and released at once, so connecting to it is refused.
		closed.Stop();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
		Host.Start();
		Assert.Contains("WWW http://ads.example/ads.php?market_id=com.example.app: ", printed.ToString());
		Assert.DoesNotContain("Exception", printed.ToString());
		Assert.Null(Script<ExitScript>("ExitCanvas").link);
	}
}
