// Stand-in for the game's update server: a small HTTP server on this machine that answers a GET for
// game_version.xml with the version file it holds (the version text in UTF-16 little-endian with its
// byte-order mark). The game reaches it through a proxy setting (http_proxy), so a request for
// http://updates.example/game_version.xml arrives here with the whole address as its target.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class UpdateServer
{
	/// <summary>Usage: UpdateServer PORT [VERSION_FILE]; serves until it is stopped.</summary>
	public static void Main (string[] args)
	{
		string file = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "game_version.xml");
		Start(int.Parse(args[0]), file);
		Console.WriteLine("update server on 127.0.0.1:" + args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	/// <summary>Listens on 127.0.0.1 (port 0 takes a free one) and answers in the background.</summary>
	public static TcpListener Start (int port, string file)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(() => {
			while (true)
				using (TcpClient client = listener.AcceptTcpClient())
					try
					{
						Answer(client.GetStream(), file);
					}
					catch (IOException)
					{
						// the caller hung up, as the start's readiness check does
					}
		}) { IsBackground = true }.Start();
		return listener;
	}

	static void Answer (NetworkStream stream, string file)
	{
		StreamReader reader = new StreamReader(stream, Encoding.ASCII);
		string[] request = (reader.ReadLine() ?? "").Split(' ');
		while (!string.IsNullOrEmpty(reader.ReadLine())) {}
		bool found = request.Length > 1 && request[0] == "GET" && request[1].EndsWith("/game_version.xml");
		byte[] body = found ? File.ReadAllBytes(file) : new byte[0];
		byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
			+ "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(body, 0, body.Length);
	}
}
