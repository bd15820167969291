// Stand-in for a phone running the controller app: it joins the game over TCP with the code the
// game shows, keeps each line it receives, and sends its joystick moves and element presses and
// releases.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public class Phone : IDisposable
{
	readonly TcpClient client;
	readonly StreamWriter writer;
	readonly List<string> lines = new List<string>();
	public bool Closed { get; private set; }

	public Phone(string host, int port, string code)
	{
		client = new TcpClient(host, port) { NoDelay = true };
		writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
		var reader = new StreamReader(client.GetStream(), Encoding.UTF8);
		new Thread(() =>
		{
			try
			{
				for (string line; (line = reader.ReadLine()) != null;)
					lock (lines) lines.Add(Regex.Replace(line, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value));
			}
			catch (IOException) { }
			catch (ObjectDisposedException) { }
			Closed = true;
		}) { IsBackground = true }.Start();
		writer.WriteLine(code);
	}

	public string[] Lines { get { lock (lines) return lines.ToArray(); } }

	public void Move(int joystick, float x, float y) =>
		writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "joystick;{0};{1};{2}", joystick, x, y));

	public void Press(int element) => writer.WriteLine("press;" + element);
	public void Release(int element) => writer.WriteLine("release;" + element);
	public void Dispose() => client.Close();
}
