// Does the host's part for the multiplayer pit, as Unity would for its scene: builds the objects,
// joins two phones over loopback with the code the game shows, holds and tilts, sends one ball
// through the hole, then prints what the game drew, each player's score and the phones' lines.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

// Every step of the scene is one Host.Frame of 0.02 s of game time, driven from here. The scripts'
// fields are filled before the first frame. The phones connect only after that frame, to
// inputs.port with the code from Inputs.ConnectionCode. After each phone action, RunUntil keeps
// stepping until the game shows the effect or five seconds pass, and only then are results read.
var inputs = new GameObject("inputs").AddComponent<Inputs>();
// These axis names must match the ones the wait below reads with Inputs.GetAxis.
inputs.joysticks = new[] { new Joystick { rect = new Rect(0, 600, 200, 200), horizontal = "Horizontal", vertical = "Vertical" } };
inputs.elements = new[] { new Element { rect = new Rect(800, 100, 100, 100), funct = "Hold" } };
var camera = new GameObject("camera", typeof(Camera), typeof(MultiPit)) { tag = "MainCamera" };
camera.transform.position = new Vector3(0, 8, 0);
var pit = camera.GetComponent<MultiPit>();
pit.cube = Host.Prefab(new GameObject("cube", typeof(BoxCollider)));
pit.pit = Host.Prefab(new GameObject("pit"));
pit.tilter = Host.Prefab(new GameObject("tilter", typeof(BoxCollider), typeof(Tilt)));
pit.ball = Host.Prefab(new GameObject("ball", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(Ball)));
pit.ball.renderer.sharedMaterial = new Material();
pit.colors = new[] { Color.red, Color.green };
pit.codeImage = new Texture2D(2, 1);
Host.Frame(0.02f);
Console.WriteLine("The game listens on port " + inputs.port + "; its code is " + Inputs.ConnectionCode());

var phones = new[] { new Phone("127.0.0.1", inputs.port, Inputs.ConnectionCode()), new Phone("127.0.0.1", inputs.port, Inputs.ConnectionCode()) };
Ball[] Balls() => Host.Objects.Select(o => o.GetComponent<Ball>()).Where(b => b != null).OrderBy(b => b.player).ToArray();
void RunUntil(Func<bool> done)
{
	// The cap is wall-clock time from the Stopwatch, not game time, so a check that never holds
	// still returns, and the caller cannot tell a timeout apart. Sleep(1) spaces the frames in
	// real time.
	for (var clock = Stopwatch.StartNew(); !done() && clock.ElapsedMilliseconds < 5000; Thread.Sleep(1)) Host.Frame(0.02f);
}
// Ordering by player makes Balls()[0] and Balls()[1] mean players 0 and 1 below.
RunUntil(() => Balls().Length == 2);
Console.WriteLine("Joined players: " + string.Join(", ", Balls().Select(b => b.player)));

phones[0].Move(0, 0.5f, 1);
phones[0].Press(0);
RunUntil(() => Inputs.GetButton("Hold") && Inputs.GetAxis("Vertical") == 1);
// 50 frames of 0.02 s make one second of game time with the button held and the stick forward.
for (int i = 0; i < 50; i++) Host.Frame(0.02f);
var board = Host.Objects.First(o => o.name == "tilter");
Console.WriteLine("Board tilted to " + board.GetComponent<Tilt>().rotation + "; player 0's ball pushed to " + Balls()[0].rigidbody.velocity);

Host.Deliver(board, "OnTriggerEnter", Balls()[1].collider);
// The run goes on only once phone 1 has received an info line containing 500.
RunUntil(() => phones[1].Lines.Any(l => l.StartsWith("info") && l.Contains("500")));
Host.Frame(0.02f);

Console.WriteLine("\nWhat the GUI drew:");
foreach (var d in Host.Drawn) Console.WriteLine("  " + d.kind + " at (" + d.rect.x + ", " + d.rect.y + "): " + d.text);
Console.WriteLine("\nScores:");
foreach (var ball in Balls()) Console.WriteLine("  player " + ball.player + ": " + ball.score);
for (int i = 0; i < phones.Length; i++)
{
	Console.WriteLine("\nLines phone " + i + " received:");
	// Newlines inside a line are printed as \n, so each received line stays on one row.
	foreach (var line in phones[i].Lines) Console.WriteLine("  " + line.Replace("\n", "\\n"));
	phones[i].Dispose();
}
Host.Reset();
