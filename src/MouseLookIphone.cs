/*
 * Declares a serializable MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MouseLookIphone : MonoBehaviour {
}
