/*
 * Builds each pit game on a main camera, wires its prefabs in by reflection, and drives it through
 * phones, keyboard holds and delivered trigger messages. The tilt and block pits score a ball
 * passing a board and build the next board lower. They also take lives for falls. The multi pit
 * gives every joined phone its own coloured ball and sends each phone its own score.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The pits: the game on the main camera, the tilter, cube, pit and ball prefabs, and the Inputs.
public class PitTests : Scene
{
	Inputs inputs;

	/// <summary>
	/// Fields are set by name, so each pit type must expose public fields with exactly these names;
	/// BlockPit takes its pit prefab as PitPrefab, the others as pit. The single frame lets the pit
	/// run its start-up spawning before any test asserts.
	/// </summary>
	T MakePit<T>() where T : MonoBehaviour
	{
		inputs = MakeInputs("Hold");
		var pit = new GameObject("camera", typeof(Camera), typeof(T)) { tag = "MainCamera" }.GetComponent<T>();
		pit.transform.position = new Vector3(0, 8, 0);
		var ball = Prefab("ball", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(Ball));
		ball.renderer.sharedMaterial = new Material();
		foreach (var (field, value) in new (string, object)[] {
			("cube", Prefab("cube", typeof(BoxCollider))), (typeof(T) == typeof(BlockPit) ? "PitPrefab" : "pit", Prefab("pit")),
			("tilter", Prefab("tilter", typeof(BoxCollider), typeof(Tilt))), ("ball", ball), ("codeImage", new Texture2D(2, 2)) })
			typeof(T).GetField(field).SetValue(pit, value);
		Frames(1);
		return pit;
	}

	static string[] Labels() => Host.Drawn.Where(d => d.kind == "Label").Select(d => d.text).ToArray();

	[Fact]
	public void TiltPitSpawnsTiltsAndScoresWithTheMultiplier()
	{
		var pit = MakePit<TiltPit>();
		var ball = Assert.Single(Named("ball"));
		Assert.Equal(new Vector3(0, 10, 0), ball.transform.position);
		var board = Assert.Single(Named("tilter"));
		Assert.Same(board.transform, Assert.Single(Named("pit")).transform.parent);
		Assert.All(Named("cube"), c => Assert.Same(board.transform, c.transform.parent));
		Assert.Equal(4, Named("cube").Length);
		// The connection code is drawn only while no phone has joined, which is why it drops out
		// of the labels further down.
		Assert.Equal(new[] { "SCORE 0", "2 LIVES", Inputs.ConnectionCode() }, Labels());

		using var phone = Join(inputs);
		phone.Press(0);
		phone.Move(0, 0.5f, 1);
		RunUntil(() => Inputs.GetButton("Hold") && Inputs.GetAxis("Vertical") == 1);
		// Ten seconds of 0.1 s frames let the board settle: Vertical 1 gives -30 degrees about x
		// and Horizontal 0.5 gives -15 about z, so both axes scale at -30 per unit.
		Frames(100, 0.1f);
		Assert.Equal(new[] { "SCORE 0", "2 LIVES" }, Labels());
		Assert.Equal(-30, board.GetComponent<Tilt>().rotation.x, 0.1f);
		Assert.Equal(-15, board.GetComponent<Tilt>().rotation.z, 0.1f);

		// A pass at 1X scores 500 and raises the multiplier to 2X; the next pass scores 2 × 500 =
		// 1000, for 1500 in total and 3X.
		Host.Deliver(board, "OnTriggerEnter", ball.collider);
		Frames(1);
		Assert.Equal(new[] { "SCORE 500", "2 LIVES", "2X" }, Labels());
		var next = Named("tilter").Single(b => b != board);
		Assert.Equal(-15, next.transform.position.y);
		Frames(50, 0.1f);
		// The camera started at y 8 and has followed the new board 15 down, to -7.
		Assert.Equal(-7, pit.transform.position.y);
		Host.Deliver(next, "OnTriggerEnter", ball.collider);
		Frames(1);
		Assert.Equal(new[] { "SCORE 1500", "2 LIVES", "3X" }, Labels());
		// After nine more seconds the multiplier label is gone and the passed board has been
		// destroyed, so the destroyed Unity object tests false.
		Frames(90, 0.1f);
		Assert.Equal(new[] { "SCORE 1500", "2 LIVES" }, Labels());
		Assert.False(board);
	}

	[Fact]
	public void TiltPitRespawnsAFallenBallUntilTheLivesRunOut()
	{
		MakePit<TiltPit>();
		// Each fall below y -31 respawns the ball at y 10 and takes a life, 2 to 1 to 0; a fall
		// with no lives left removes the ball once Hold is pressed.
		for (int lives = 1; lives >= 0; lives--)
		{
			Assert.Single(Named("ball")).transform.position = new Vector3(0, -31, 0);
			Frames(1);
			Assert.Equal(10, Assert.Single(Named("ball")).transform.position.y);
			Assert.Contains(lives + " LIVES", Labels());
		}
		Named("ball")[0].transform.position = new Vector3(0, -31, 0);
		Host.Hold("Hold");
		Frames(2);
		Assert.Empty(Named("ball"));
	}

	[Fact]
	public void BlockPitPassBuildsTheNextBoardAndRespawnsTheBall()
	{
		MakePit<BlockPit>();
		var board = Assert.Single(Named("tilter"));
		Host.Deliver(board, "OnTriggerEnter", Assert.Single(Named("ball")).collider);
		Frames(1);
		// Unlike the tilt pit, a pass removes the ball at once, and the code stays on screen
		// because no phone ever joins here.
		Assert.Equal(new[] { "SCORE 500", "2 LIVES", "2X", Inputs.ConnectionCode() }, Labels());
		Assert.Equal(-15, Assert.Single(Named("tilter")).transform.position.y);
		Assert.Empty(Named("ball"));
		Frames(10, 0.21f);
		// About two seconds later the ball returns 10 above the new board at y -15, that is at y
		// -5.
		Assert.Equal(new Vector3(0, -5, 0), Assert.Single(Named("ball")).transform.position);
	}

	static GameObject BallOf(int player) => Named("ball").Single(b => b.GetComponent<Ball>().player == player);

	[Fact]
	public void MultiPitGivesEachPhoneItsBallAndScoresThePasser()
	{
		var pit = MakePit<MultiPit>();
		pit.colors = new[] { new Color(1, 0, 0), new Color(0, 0.5f, 1) };
		using var phone0 = Join(inputs);
		using var phone1 = Join(inputs);
		RunUntil(() => Named("ball").Length == 2 && phone1.Lines.Any(l => l.StartsWith("image;")));
		// The three layout lines are skipped; colour (0, 0.5, 1) goes out as 0;127;255, since 0.5
		// × 255 = 127.5 is cut down to 127, followed by the score panel and the 2 by 2 code image.
		Assert.Equal(new[] { "color;0;127;255", "info;400;400;200;200;Score \n 0000;-1", "image;2;2;AAAAAAAAAAAAAAAAAAAAAA==" }, phone1.Lines.Skip(3));
		GameObject ball0 = BallOf(0), ball1 = BallOf(1);
		Assert.Equal(pit.colors[1], ball1.renderer.material.GetColor("_ReflectColor"));
		Assert.Equal(pit.colors[0], ball0.renderer.material.GetColor("_ReflectColor"));

		phone0.Press(0);
		phone0.Move(0, 1, 0);
		RunUntil(() => ball0.rigidbody.velocity.x > 0);
		// Only phone 0's ball moves, because each ball follows its own player's axes.
		Assert.Equal(Vector3.zero, ball1.rigidbody.velocity);
		Assert.Contains(Host.Drawn, d => d.kind == "Box" && d.text == "1;0");

		Host.Deliver(Assert.Single(Named("tilter")), "OnTriggerEnter", ball1.collider);
		RunUntil(() => phone1.Lines.Contains("info;400;400;200;200;Score \n 500;-1"));
		Assert.Equal(500, ball1.GetComponent<Ball>().score);
		// The score goes only to the passing ball's owner, and only that owner's phone hears of
		// it.
		Assert.DoesNotContain(phone0.Lines, l => l.Contains("500"));
	}

	[Fact]
	public void MultiPitReplacesAFallenBallAndKeepsARejoiningPhonesBall()
	{
		var pit = MakePit<MultiPit>();
		pit.colors = new[] { Color.red };
		// The phone leaves at once, but its ball stays in the pit.
		using (var phone = Join(inputs)) RunUntil(() => Named("ball").Length == 1);
		var ball = Named("ball")[0];
		ball.GetComponent<Ball>().score = 700;
		ball.transform.position = new Vector3(3, -31, 0);
		// A ball that falls is replaced by a clone at (0, 10, 0) that keeps the owner's 700
		// points.
		Frames(1);
		var clone = Assert.Single(Named("ball"));
		Assert.NotSame(ball, clone);
		Assert.Equal(new Vector3(0, 10, 0), clone.transform.position);
		Assert.Equal(700, clone.GetComponent<Ball>().score);

		using var again = Join(inputs);
		// A phone that joins later takes number 0 again and reuses the waiting clone, whose score
		// goes back to 0, rather than getting a new ball.
		RunUntil(() => clone.GetComponent<Ball>().score == 0);
		Assert.Equal("player;0", again.Lines[0]);
		Assert.Same(clone, Assert.Single(Named("ball")));
	}
}
