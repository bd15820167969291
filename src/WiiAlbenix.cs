using System;
using UnityEngine;

[Serializable]
public class WiiAlbenix : MonoBehaviour
{
	// Set when the Wii remote's B button goes down; ProjectileShooter fires on it and clears it.
	public static bool myfire;
	private bool wasDown;

	public virtual void Update()
	{
		if (Wiimote.buttonB && !wasDown)
			myfire = true;
		wasDown = Wiimote.buttonB;
	}
}
