using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;

/// <summary>
/// The link to the phones: one line protocol over TCP, fields separated by semicolons. A phone's
/// first line is the connection code; a joined phone gets its player number 0 to 7 and the layout,
/// then sends "joystick;k;x;y" and "press;i" or "release;i". A backslash escapes a newline or a
/// backslash inside a line.
/// </summary>
[Serializable]
public class Control
{
	public bool activated;
	public string code;
	Inputs inputs;
	TcpListener listener;
	List<Link> links = new List<Link>();
	Link[] players = new Link[8];
	int destination;

	class Link
	{
		public TcpClient client;
		public int nr = -1;
		public bool closed;
		public Decoder decoder = Encoding.UTF8.GetDecoder();
		public StringBuilder received = new StringBuilder();
		public Joys[] joys;
		public bool[] held;
	}

	public Control(Inputs inputs)
	{
		this.inputs = inputs;
		listener = new TcpListener(IPAddress.Any, inputs.port);
		listener.Start();
		inputs.port = ((IPEndPoint)listener.LocalEndpoint).Port;
		code = UnityEngine.Random.Range(1000, 10000).ToString();
	}

	/// <summary>
	/// Takes in new phones and their lines; returns the numbers of the phones that joined.
	/// </summary>
	public virtual List<int> Update()
	{
		List<int> joined = new List<int>();
		while (listener.Pending())
			links.Add(new Link { client = listener.AcceptTcpClient() });
		foreach (Link link in links.ToArray())
		{
			foreach (string line in Receive(link))
			{
				if (link.nr >= 0)
					Take(link, line.Split(';'));
				else if (Join(link, line))
					joined.Add(link.nr);
			}
			if (link.closed)
				Drop(link);
		}
		return joined;
	}

	List<string> Receive(Link link)
	{
		Socket socket = link.client.Client;
		while (!link.closed && socket.Available > 0)
		{
			byte[] bytes = new byte[socket.Available];
			int count = socket.Receive(bytes);
			char[] chars = new char[link.decoder.GetCharCount(bytes, 0, count)];
			link.decoder.GetChars(bytes, 0, count, chars, 0);
			link.received.Append(chars);
		}
		link.closed |= socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0;
		string[] parts = link.received.ToString().Split('\n');
		link.received.Clear().Append(parts[parts.Length - 1]);
		List<string> lines = new List<string>();
		for (int i = 0; i < parts.Length - 1; i++)
			lines.Add(parts[i].TrimEnd('\r'));
		return lines;
	}

	bool Join(Link link, string line)
	{
		int nr = Array.IndexOf(players, null);
		if (line != code || nr < 0)
		{
			Send(link, "refused");
			link.closed = true;
			return false;
		}
		link.nr = nr;
		players[nr] = link;
		activated = true;
		link.joys = new Joys[inputs.joysticks.Length];
		link.held = new bool[inputs.elements.Length];
		Send(link, "player;" + nr);
		for (int k = 0; k < inputs.joysticks.Length; k++)
		{
			link.joys[k] = new Joys(inputs.joysticks[k]);
			Send(link, "joystick;" + inputs.joysticks[k].Print(k.ToString()));
		}
		foreach (Element element in inputs.elements)
			Send(link, "element;" + element.Print());
		return true;
	}

	void Take(Link link, string[] fields)
	{
		int i = int.Parse(fields[1]);
		if (fields[0] == "joystick")
			link.joys[i].Set(float.Parse(fields[2], CultureInfo.InvariantCulture), float.Parse(fields[3], CultureInfo.InvariantCulture));
		else
			link.held[i] = fields[0] == "press";
	}

	void Drop(Link link)
	{
		link.client.Close();
		links.Remove(link);
		if (link.nr >= 0)
			players[link.nr] = null;
	}

	void Send(Link link, string line)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(line.Replace("\\", "\\\\").Replace("\n", "\\n") + "\n");
		try
		{
			link.client.GetStream().Write(bytes, 0, bytes.Length);
		}
		catch (IOException)
		{
			link.closed = true;
		}
	}

	public virtual void Close()
	{
		listener.Stop();
		foreach (Link link in links.ToArray())
			Drop(link);
	}

	/// <summary>
	/// True while a joined phone (or only the given player's, when player is 0 or more) holds an
	/// element whose funct is name.
	/// </summary>
	public virtual bool GetButton(string name, int player)
	{
		foreach (Link link in players)
			if (link != null && (player < 0 || link.nr == player))
				for (int i = 0; i < link.held.Length; i++)
					if (link.held[i] && inputs.elements[i].funct == name)
						return true;
		return false;
	}

	/// <summary>
	/// The first non-zero value that a joined phone's joystick (or the given player's) gives for name.
	/// </summary>
	public virtual float GetAxis(string name, int player)
	{
		foreach (Link link in players)
			if (link != null && (player < 0 || link.nr == player))
				foreach (Joys joys in link.joys)
				{
					float value = joys.Check(name);
					if (value != 0)
						return value;
				}
		return 0;
	}

	public virtual void Display()
	{
		foreach (Link link in players)
			if (link != null)
				for (int k = 0; k < link.joys.Length; k++)
					GUI.Box(inputs.joysticks[k].rect, link.joys[k].x + ";" + link.joys[k].y);
	}

	public virtual void SetDestination(int nr)
	{
		destination = nr;
	}

	void SendToDestination(string line)
	{
		if (players[destination] != null)
			Send(players[destination], line);
	}

	public virtual void SendInfo(int x, int y, int width, int height, string text, int n)
	{
		SendToDestination("info;" + x + ";" + y + ";" + width + ";" + height + ";" + text + ";" + n);
	}

	public virtual void SetColor(int r, int g, int b)
	{
		SendToDestination("color;" + r + ";" + g + ";" + b);
	}

	/// <summary>
	/// Sends the texture's width, height and its pixels as RGBA bytes in base 64.
	/// </summary>
	public virtual void SendImage(Texture2D texture)
	{
		Color[] pixels = texture.GetPixels();
		byte[] bytes = new byte[pixels.Length * 4];
		for (int i = 0; i < pixels.Length; i++)
		{
			bytes[i * 4] = (byte)(pixels[i].r * 255);
			bytes[i * 4 + 1] = (byte)(pixels[i].g * 255);
			bytes[i * 4 + 2] = (byte)(pixels[i].b * 255);
			bytes[i * 4 + 3] = (byte)(pixels[i].a * 255);
		}
		SendToDestination("image;" + texture.width + ";" + texture.height + ";" + Convert.ToBase64String(bytes));
	}
}
