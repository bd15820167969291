/*
 * Covers the smaller play scripts: the on-screen code, per-player movement of blocks and walkers,
 * lights that pulse with an axis, level loaders and a shooter. Each test builds just the objects
 * that script reads. It sets keyboard axes or phone presses, runs frames and checks the motion,
 * light, level or shells that result.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayTests : Scene
{
	[Fact]
	public void GameHudShowsTheCodeUntilAPhoneJoins()
	{
		var inputs = MakeInputs();
		Make<GameHud>();
		Frames(1);
		Assert.Equal(Inputs.ConnectionCode(), Assert.Single(Host.Drawn).text);
		using var phone = Join(inputs);
		Frames(1);
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void BlockMovesOnItsOwnPlayersAxesKeepingItsFall()
	{
		MakeInputs();
		var one = Make<Block>(typeof(Rigidbody));
		var two = Make<Block>(typeof(Rigidbody));
		one.nr = "1";
		two.nr = "2";
		// Block "1" reads Horizontal1 and Vertical1: 0.5 and -1 give x 2.5 and z -5, five times
		// the axis, while y keeps the -3 fall; block "2" reads other axes and is left alone.
		one.rigidbody.velocity = two.rigidbody.velocity = new Vector3(0, -3, 0);
		Host.Axis("Horizontal1", 0.5f);
		Host.Axis("Vertical1", -1);
		Frames(1);
		Assert.Equal(new Vector3(2.5f, -3, -5), one.rigidbody.velocity);
		Assert.Equal(new Vector3(0, -3, 0), two.rigidbody.velocity);
	}

	[Fact]
	public void PlayerWalksAlongTheFlattenedCameraDirectionOnItsOwnAxes()
	{
		MakeInputs();
		new GameObject("camera", typeof(Camera)) { tag = "MainCamera" }.transform.localEulerAngles = new Vector3(30, 90, 0);
		var mover = Make<PlayerMover>(typeof(CharacterController));
		mover.InputSuffix = "2";
		new GameObject("model", typeof(Animation)).transform.parent = mover.transform;
		// An axis of 0.1 is too small to move the walker, which stays idle.
		Host.Axis("MoveVertical2", 0.1f);
		Frames(1);
		Assert.Equal(Vector3.zero, mover.transform.position);
		Assert.True(mover.transform.GetChild(0).animation.IsPlaying("idle"));

		Host.Axis("MoveVertical2", -1);
		Frames(1);
		// With the camera turned 90 degrees about y, one 0.02 s frame moves the walker 0.1 along x
		// and drops it by gravity times 0.02 squared, and the walk animation starts.
		Assert.Equal(new Vector3(0.1f, -9.8f * 0.02f * 0.02f, 0), mover.transform.position);
		Assert.True(mover.transform.GetChild(0).animation.IsPlaying("walk"));
		Frames(50);
		Assert.Equal(1, mover.transform.forward.x, 0.01f);
	}

	[Theory]
	[InlineData(typeof(VerticalLightPulse), "Vertical", 1)]
	[InlineData(typeof(MoveVerticalLightPulse), "MoveVertical", 1)]
	[InlineData(typeof(RotateLeftLightPulse), "RotateHorizontal", 1)]
	[InlineData(typeof(RotateRightLightPulse), "RotateHorizontal", -1)]
	public void LightPulsesWhileItsAxisPointsItsWay(Type type, string axis, float way)
	{
		MakeInputs();
		var light = new GameObject("light", typeof(Light), type).light;
		Host.Axis(axis, way);
		// After 0.98 s the light is at 6, after 1.23 s at 3, and with the axis turned the other
		// way it goes out.
		Frames(2, 0.49f);
		Assert.Equal(6, light.intensity, 0.01f);
		Frames(1, 0.25f);
		Assert.Equal(3, light.intensity, 0.01f);
		Host.Axis(axis, -way);
		Frames(1);
		Assert.Equal(0, light.intensity);
	}

	[Theory]
	[InlineData(typeof(LevelLoaderMarathon), "Marathon")]
	[InlineData(typeof(LevelLoaderMarathonB), "Marathon")]
	[InlineData(typeof(LevelLoaderMiledexLevel3), "Miledex-Cyber-Singul-Niveau3")]
	public void PhoneLoaderAsksForItsLevelWhileLevelIsHeld(Type type, string level)
	{
		var inputs = MakeInputs("level");
		new GameObject("loader", type);
		using var phone = Join(inputs);
		Frames(2);
		// Two frames with nothing pressed request no level.
		Assert.Empty(Host.Levels);
		phone.Press(0);
		RunUntil(() => Host.Levels.Count > 0);
		Assert.Equal(level, Host.Levels[0]);
	}

	[Fact]
	public void ShooterFiresOnThePhoneAndOnTheWiiRemote()
	{
		// Both statics are reset because they outlive any one test.
		WiiAlbenix.myfire = Wiimote.buttonB = false;
		var inputs = MakeInputs("Fire");
		Make<WiiAlbenix>();
		var shooter = Make<ProjectileShooter>(typeof(AudioSource));
		shooter.shellPrefab = Prefab("shell", typeof(Rigidbody));
		shooter.proyectilevelocity = 10;
		shooter.ammo = 2;
		using var phone = Join(inputs);
		phone.Press(0);
		RunUntil(() => Named("shell").Length == 1);
		Assert.Equal(new Vector3(0, 0, 10), Named("shell")[0].rigidbody.velocity);
		phone.Release(0);
		RunUntil(() => !Inputs.GetButton("Fire"));

		Wiimote.buttonB = true;
		Frames(2);
		Assert.True(WiiAlbenix.myfire);
		Assert.Single(Named("shell"));
		// Holding B for 50 frames fires the second shell, which empties the ammo and clears
		// myfire.
		Frames(50);
		Assert.False(WiiAlbenix.myfire);
		Assert.Equal(2, Named("shell").Length);
		Assert.Equal(0, shooter.ammo);

		Wiimote.buttonB = false;
		Frames(1);
		// Releasing and pressing B again sets myfire, but with no ammo left no shell appears.
		Wiimote.buttonB = true;
		Frames(60);
		Assert.True(WiiAlbenix.myfire);
		Assert.Equal(2, Named("shell").Length);
	}
}
