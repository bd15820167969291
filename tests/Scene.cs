using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its own scene on the stand-in host, as a scene load would, and runs its frames.
public abstract class Scene : IDisposable
{
	protected Scene() => Host.Reset();
	public void Dispose() => Host.Reset();

	protected static T Make<T>(params Type[] more) where T : Component
	{
		var go = new GameObject(typeof(T).Name, more);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	protected static GameObject Prefab(string name, params Type[] components) => Host.Prefab(new GameObject(name, components));

	protected static GameObject[] Named(string name) => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(Host.Objects, o => o.name == name));

	protected static void Frames(int count, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; i++) Host.Frame(deltaTime);
	}

	// Runs frames until what a phone sent over loopback has been taken in.
	protected static void RunUntil(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
			Host.Frame(0.02f);
			Thread.Sleep(1);
		}
	}

	// The scene's Inputs: one joystick on the Horizontal and Vertical axes, and the given buttons.
	protected static Inputs MakeInputs(params string[] buttons)
	{
		var inputs = Make<Inputs>();
		inputs.joysticks = new[] { new Joystick { rect = new Rect(0, 600, 200, 200), horizontal = "Horizontal", vertical = "Vertical" } };
		inputs.elements = Array.ConvertAll(buttons, b => new Element { rect = new Rect(800, 100, 100, 100), funct = b });
		Host.Frame(0.02f);
		return inputs;
	}

	protected static Phone Join(Inputs inputs)
	{
		var phone = new Phone("127.0.0.1", inputs.port, Inputs.ConnectionCode());
		RunUntil(() => phone.Lines.Length > 0);
		return phone;
	}
}
