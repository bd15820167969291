/*
 * Checks the phone link end to end: a phone that sends the connection code of the Inputs from
 * MakeInputs joins and gets its player number plus a layout, with one joystick and one element per
 * named button. Its moves and presses then read back through Inputs, both merged and per player.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PhoneLinkTests : Scene
{
	[Fact]
	public void PhoneWithTheCodeJoinsGetsLayoutAndDrivesInputs()
	{
		var inputs = MakeInputs("Hold");
		Assert.NotEqual(0, inputs.port);
		Assert.False(Inputs.control.activated);
		using var phone = Join(inputs);
		RunUntil(() => phone.Lines.Length == 3);
		Assert.True(Inputs.control.activated);
		Assert.Equal(new[] { "player;0", "joystick;0;200;200;200;0;0", "element;800;100;100;100;Button;Hold" }, phone.Lines);

		// Joystick 0 at 0.5 across and -1 up reads as Horizontal 0.5 and Vertical -1 for player 0,
		// while player 1, with no phone, stays at zero.
		phone.Move(0, 0.5f, -1);
		phone.Press(0);
		RunUntil(() => Inputs.GetButton("Hold"));
		Assert.Equal(0.5f, Inputs.GetAxis("Horizontal"));
		Assert.Equal(-1f, Inputs.GetAxis("Vertical", 0));
		Assert.True(Inputs.GetButton("Hold", 0));
		Assert.False(Inputs.GetButton("Hold", 1));
		Assert.Equal(0f, Inputs.GetAxis("Horizontal", 1));

		phone.Release(0);
		RunUntil(() => !Inputs.GetButton("Hold"));
	}

	[Fact]
	public void PhoneWithAWrongCodeIsRefusedAndNotCounted()
	{
		var inputs = MakeInputs();
		using var phone = new Phone("127.0.0.1", inputs.port, "wrong");
		RunUntil(() => phone.Closed);
		Assert.Equal(new[] { "refused" }, phone.Lines);
		Assert.False(Inputs.control.activated);
	}

	[Fact]
	public void NumberOfALeavingPhoneGoesToTheNextToJoin()
	{
		var inputs = MakeInputs();
		using var first = Join(inputs);
		using var second = Join(inputs);
		Assert.Equal("player;1", second.Lines[0]);
		first.Dispose();
		// A few frames let the host notice the closed link, so the next phone to join is handed
		// the freed number 0.
		Frames(5);
		using var third = Join(inputs);
		Assert.Equal("player;0", third.Lines[0]);
	}

	[Fact]
	public void KeyboardCountsWhereNoPhoneGivesAValue()
	{
		var inputs = MakeInputs("Hold");
		using var phone = Join(inputs);
		// Keyboard values count while the phone's joystick sits at zero; once the phone sends
		// 0.75, that value is what Vertical reads.
		Host.Axis("Vertical", 0.25f);
		Host.Hold("Hold");
		Assert.Equal(0.25f, Inputs.GetAxis("Vertical"));
		Assert.True(Inputs.GetButton("Hold"));
		phone.Move(0, 0, 0.75f);
		RunUntil(() => Inputs.GetAxis("Vertical") == 0.75f);
	}
}
