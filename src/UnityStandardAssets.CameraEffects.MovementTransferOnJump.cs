using System;

/// <summary>
/// None is zero, so an unset field ignores floor velocity; reordering changes saved values.
/// </summary>
[Serializable]
public enum MovementTransferOnJump {
	None, // The jump is not affected by velocity of floor at all.
	InitTransfer, // Jump gets access velocity of floor on first frame, then continues with the last frame of ground velocity.
	PermaTransfer, // Jump gets it's velocity of floor added constantly.
	PermaLocked, // Jump directly uses the velocity of the floor it is touching.
}
