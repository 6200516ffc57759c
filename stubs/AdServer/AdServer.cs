// Stand-in for the cross-promotion ad service: not the real one. It listens on 127.0.0.1 only, on the port
// given as its argument, and answers GET requests as an HTTP proxy receives them (absolute URLs):
// .../ads.php?market_id=ID with "<image link>|<market link>|<access digit>", and .../ad.png with a blank PNG.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public static class AdServer
{
	// A blank white picture, 200 x 100.
	static readonly byte[] picture = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAMgAAABkCAAAAADm7SDXAAAAaElEQVR42u3PQREAAAwCIPuX1gj776AB6RMREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREREbkMlkjWZI9qvxQAAAAASUVORK5CYII=");

	static void Main(string[] args)
	{
		Console.WriteLine("ad stand-in on 127.0.0.1:" + Start(int.Parse(args[0])));
		Thread.Sleep(Timeout.Infinite);
	}

	// Starts listening (port 0: a free one) and returns the port.
	public static int Start(int port)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(async () =>
		{
			while (true)
			{
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Answer(client));
			}
		});
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	static void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			string status = "200 OK", type = "text/plain";
			byte[] body;
			if (request.Length < 2 || request[0] != "GET" || !Uri.TryCreate(request[1], UriKind.Absolute, out Uri url))
			{
				status = "400 Bad Request";
				body = new byte[0];
			}
			else if (url.AbsolutePath.EndsWith("/ads.php"))
				body = Encoding.UTF8.GetBytes("http://" + url.Authority + "/ad.png|market://details?id=" + HttpUtility.ParseQueryString(url.Query)["market_id"] + "|1");
			else if (url.AbsolutePath.EndsWith("/ad.png"))
			{
				type = "image/png";
				body = picture;
			}
			else
			{
				status = "404 Not Found";
				body = new byte[0];
			}
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head);
			stream.Write(body);
		}
	}
}
