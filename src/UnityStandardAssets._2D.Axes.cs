/*
 * Serializable mouse axis choice with explicit values from zero to two.
 */
using System;

[Serializable]
public enum Axes
{
    MouseXandY = 0,
    MouseX = 1,
    MouseY = 2
}
