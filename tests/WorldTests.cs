/*
 * Runs the world effects frame by frame: shell launchers with cooldown and ammo, a three-hand
 * clock, lightning strikes with delayed sounds, a fading light, foam on water, a reflection
 * cubemap and a timed spawner. Each test builds the component, sets its public fields by hand or
 * by name, and checks positions, angles, clips, mesh data or object counts. Random parts are
 * checked only against ranges or sets of allowed values.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
	[Theory]
	[InlineData(typeof(ShellLauncherFire4Button), "Fire4")]
	[InlineData(typeof(ShellLauncherJumpButton), "Jump")]
	[InlineData(typeof(ShellLauncherMouseButton), null)]
	[InlineData(typeof(ShellLauncherMouseButtonB), null)]
	public void ShellLauncherFiresWithCooldownAndAmmo(Type type, string button)
	{
		var launcher = new GameObject("launcher", typeof(AudioSource), type);
		launcher.transform.position = new Vector3(1, 2, 3);
		launcher.transform.localEulerAngles = new Vector3(0, 90, 0);
		var shell = new GameObject("shell");
		new GameObject("body", typeof(Rigidbody)).transform.parent = shell.transform;
		Host.Prefab(shell);
		var shot = new AudioClip();
		foreach (var (field, value) in new (string, object)[] { ("shellPrefab", shell), ("proyectilevelocity", 10), ("ammo", 2), ("shotsound", shot) })
			type.GetField(field).SetValue(launcher.GetComponent(type), value);
		// Launchers with no button name fire on a left mouse click, the others on their named
		// button.
		Action press = () => { if (button == null) Host.MouseButtonDown(0); else Host.Hold(button); };

		Frames(1);
		Assert.Empty(Named("shell"));
		press();
		// A click counts even in a rendered frame that runs no physics step.
		Frames(1, button == null ? 0.01f : 0.02f);
		var fired = Assert.Single(Named("shell"));
		Assert.Equal(new Vector3(1, 2, 3), fired.transform.position);
		Assert.Equal(new Vector3(10, 0, 0), ((Rigidbody)fired.GetComponentInChildren(typeof(Rigidbody))).velocity);
		Assert.Equal(new[] { shot }, Host.Clips);
		// Presses held for the next 45 frames are still inside the cooldown; within ten more
		// frames the second shell fires, and that empties the ammo, so 60 further presses fire
		// nothing.
		for (int i = 0; i < 45; i++) { press(); Frames(1); }
		Assert.Single(Named("shell"));
		for (int i = 0; i < 10; i++) { press(); Frames(1); }
		Assert.Equal(2, Named("shell").Length);
		for (int i = 0; i < 60; i++) { press(); Frames(1); }
		Assert.Equal(2, Named("shell").Length);
		Assert.Equal(0, (int)type.GetField("ammo").GetValue(launcher.GetComponent(type)));
		// One eight-second frame leaves only a single shell standing.
		Frames(1, 8);
		Assert.Single(Named("shell"));
	}

	static clock MakeClock()
	{
		var c = Make<clock>();
		c.secondHand = new GameObject("s");
		c.minuteHand = new GameObject("m");
		c.hourHand = new GameObject("h");
		return c;
	}

	static void AssertHands(clock c, float second, float minute, float hour)
	{
		Assert.Equal(second, c.secondHand.transform.localEulerAngles.y, 0.01f);
		Assert.Equal(minute, c.minuteHand.transform.localEulerAngles.y, 0.01f);
		Assert.Equal(hour, c.hourHand.transform.localEulerAngles.y, 0.01f);
	}

	[Fact]
	public void ClockStandsAtTheGivenTimeThenTicks()
	{
		var c = MakeClock();
		c.startHours = 3;
		c.startMinutes = 30;
		Frames(1, 0.5f);
		// At 3:30 the minute hand stands at 30 × 6 = 180 and the hour hand at 3.5 × 30 = 105; a
		// second later the second hand moves to 6.
		AssertHands(c, 0, 180, 105);
		Frames(2, 0.5f);
		AssertHands(c, 6, 180, 105);
	}

	[Fact]
	public void ClockWrapsSecondsMinutesAndHours()
	{
		var c = MakeClock();
		c.startHours = 23;
		c.startMinutes = 59;
		c.startSeconds = 58;
		Frames(1);
		Frames(1, 1);
		// One second after 23:59:58 the second and minute hands both read 59 × 6 = 354, and the
		// hour hand reads (23 + 59/60) × 30 mod 360, about 359.5.
		AssertHands(c, 354, 354, (23 + 59 / 60f) * 30 % 360);
		Frames(1, 1);
		// The next second wraps all three hands to 0 and puts startHours back to 0.
		AssertHands(c, 0, 0, 0);
		Assert.Equal(0, c.startHours);
	}

	[Fact]
	public void ClockOnRealTimeShowsTheSystemTime()
	{
		var c = MakeClock();
		c.realTime = true;
		var now = DateTime.Now;
		Frames(1);
		Assert.Equal(now.Hour, c.startHours);
		// With realTime on, the hours come from the system clock and the minute hand moves 6
		// degrees per minute.
		Assert.Equal(now.Minute * 6, c.minuteHand.transform.localEulerAngles.y, 0.01f);
	}

	static lightningStrike MakeStorm(float hitRatio)
	{
		var storm = Make<lightningStrike>();
		storm.lightningstrikewithsparks = Prefab("sparks");
		storm.lightningstrikewithoutsparks1 = storm.lightningstrikewithoutsparks2 = storm.lightningstrikewithoutsparks3 = Prefab("plain");
		storm.lightningHIT = new AudioClip { name = "hit" };
		storm.lightningStrike1 = new AudioClip { name = "1" };
		storm.lightningStrike2 = new AudioClip { name = "2" };
		storm.lightningStrike3 = new AudioClip { name = "3" };
		storm.soundseconddelaymaximum = storm.sounddistancemultiplier = 0;
		storm.soundseconddelayminimum = 1;
		storm.strikeFrequency = 1;
		storm.hitRatio = hitRatio;
		// A strike frequency of 1 for one frame forces a single strike; dropping it to 0
		// afterwards stops further strikes.
		Frames(1);
		storm.strikeFrequency = 0;
		return storm;
	}

	[Fact]
	public void StrikeWithSparksPlaysTheHitThenThunder()
	{
		MakeStorm(1);
		var strike = Assert.Single(Named("sparks")).transform.position;
		Assert.InRange(strike.x, -100, 100);
		Assert.Equal(1, strike.y);
		Assert.InRange(strike.z, -100, 100);
		// With a one-second sound delay, nothing plays in the first 0.9 s; the hit has played by
		// 1.1 s and a thunder, 1 or 3, by 1.3 s.
		Frames(9, 0.1f);
		Assert.Empty(Host.Clips);
		Frames(2, 0.1f);
		Assert.Equal("hit", Assert.Single(Host.Clips).name);
		Frames(2, 0.1f);
		Assert.Equal(2, Host.Clips.Count);
		Assert.Contains(Host.Clips[1].name, new[] { "1", "3" });
	}

	[Fact]
	public void StrikeWithoutSparksPlaysOneThunder()
	{
		MakeStorm(0);
		Assert.Single(Named("plain"));
		Assert.Empty(Named("sparks"));
		// A strike without sparks plays one thunder from the three within two seconds, and no hit.
		Frames(20, 0.1f);
		Assert.Contains(Assert.Single(Host.Clips).name, new[] { "1", "2", "3" });
	}

	[Fact]
	public void AfterlightFadesThenGoes()
	{
		var fade = Make<fadeOutLight>(typeof(Light));
		fade.afterlightstartRange = 2;
		fade.fadeRate = 0.1f;
		// The range drops from 2 to 1, then to 0; the light lasts one more frame and is then
		// destroyed.
		Frames(1, 0.01f);
		Assert.Equal(1, fade.light.range);
		Frames(1, 0.1f);
		Assert.Equal(0, fade.light.range);
		Frames(1, 0.1f);
		Assert.True(fade.gameObject);
		Frames(1, 0.1f);
		Assert.False(fade.gameObject);
	}

	[Fact]
	public void MovingBodyInTheWaterMakesFoamThatFades()
	{
		var water = Make<WaterSpume>(typeof(BoxCollider), typeof(MeshFilter), typeof(MeshRenderer));
		water.maxParticles = 64;
		water.maxLife = 1;
		var boat = new GameObject("boat", typeof(Rigidbody));
		boat.rigidbody.velocity = new Vector3(20, 0, 0);
		var hull = new GameObject("hull", typeof(BoxCollider));
		hull.transform.parent = boat.transform;
		hull.transform.localScale = new Vector3(10, 1, 10);
		var buoy = Make<BoxCollider>();
		Frames(1);
		Assert.True(water.collider.isTrigger);
		for (int i = 0; i < 10; i++)
		{
			// The buoy is a collider with no body of its own, so no foam comes from it.
			Host.Deliver(water.gameObject, "OnTriggerStay", buoy);
			Frames(1);
		}
		Assert.Empty(water.GetComponent<MeshFilter>().mesh.vertices);
		for (int i = 0; i < 10; i++)
		{
			// The hull belongs to a boat moving at 20 along x, so its stay in the water adds foam.
			Host.Deliver(water.gameObject, "OnTriggerStay", hull.collider);
			Frames(1);
		}
		int live = water.foam.Count(f => f.intensity > 0);
		Assert.InRange(live, 5, 30);
		var mesh = water.GetComponent<MeshFilter>().mesh;
		// Each live foam particle adds one quad of four vertices.
		Assert.Equal(live * 4, mesh.vertices.Length);
		// Both triangles of each quad face the same way.
		Func<int, Vector3> normal = t => Vector3.Cross(mesh.vertices[mesh.triangles[t + 1]] - mesh.vertices[mesh.triangles[t]], mesh.vertices[mesh.triangles[t + 2]] - mesh.vertices[mesh.triangles[t]]).normalized;
		for (int t = 0; t < mesh.triangles.Length; t += 6) Assert.True((normal(t) - normal(t + 3)).magnitude < 0.001f);
		// Sixty more frames let every particle pass its one-second life, leaving an empty mesh.
		Frames(60);
		Assert.Empty(water.GetComponent<MeshFilter>().mesh.vertices);
	}

	[Fact]
	public void ReflectionMakesACubemapAndRendersItEachFrame()
	{
		var reflection = Make<Reflection>(typeof(Camera), typeof(MeshRenderer));
		reflection.renderer.material = new Material();
		Frames(2);
		Assert.Same(reflection.cubemap, reflection.renderer.material.GetTexture("_Cube"));
		// One render per frame, so two frames give two.
		Assert.Equal(2, reflection.cubemap.renders);
	}

	[Fact]
	public void ViralSpawnerSpawnsEachIntervalUpToMax()
	{
		var spawner = Make<ViralSpawner>();
		spawner.transform.position = new Vector3(0, 5, 0);
		spawner.follower = Prefab("follower", typeof(Rigidbody)).rigidbody;
		spawner.intervals = 1;
		spawner.maxSpawn = 3;
		Frames(1);
		// The first follower appears at the spawner's height 5, on a whole-number x from -20 to
		// 19.
		var first = Assert.Single(Named("follower")).transform.position;
		Assert.Equal(5, first.y);
		Assert.Equal(Math.Floor(first.x), first.x);
		Assert.InRange(first.x, -20, 19);
		// One more second adds the next follower.
		Frames(1, 1);
		Assert.Equal(2, Named("follower").Length);
		// Five further seconds add only one more, since maxSpawn stops the count at 3.
		Frames(5, 1);
		Assert.Equal(3, Named("follower").Length);
	}
}
