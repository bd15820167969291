/*
 * The same explicit zero-to-two mouse axis values, under the name RotationAxes2.
 */
using System;

[Serializable] public enum RotationAxes2 {
	MouseXAndY = 0,
	MouseX = 1,
	MouseY = 2
}
