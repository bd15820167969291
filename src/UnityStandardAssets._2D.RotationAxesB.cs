/*
 * Repeats the zero-to-two mouse axis values; the trailing comma adds no member.
 */
using System;

[Serializable] public enum RotationAxesB2 {	
	MouseXAndY = 0,
	MouseX = 1,
	MouseY = 2,
}
