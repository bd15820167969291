using System;

/// <summary>
/// Unassigned fields read as Follow; keep these numbers, since Unity stores them.
/// </summary>
[Serializable]
public enum CameraRotation
{
	Follow=0, 	// Camera rotates 1:1 with target
	MouseHorizontal=1, 	// Camera rotates X axis only
	MouseHorizontalAndVertical=2, // Camera rotates X and Y axes
	MouseVertical=3, // Camera rotates Y axis only
	None=4 // Camera does not rotate
}
