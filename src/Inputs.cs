using System;
using UnityEngine;

/// <summary>
/// The game's input: Unity's Input merged with the phones used as controllers. A scene holds one.
/// </summary>
[Serializable]
public class Inputs : MonoBehaviour
{
	// The TCP port the phones join on; 0 takes a free port, and this then tells which.
	public int port;
	// The layout every phone shows.
	public Joystick[] joysticks = new Joystick[0];
	public Element[] elements = new Element[0];
	public static Control control;

	public virtual void Awake()
	{
		control = new Control(this);
	}

	public virtual void Update()
	{
		foreach (int nr in control.Update())
			if (Camera.main)
				Camera.main.SendMessage("PlayerConnected", nr, SendMessageOptions.DontRequireReceiver);
	}

	public virtual void OnDestroy()
	{
		control.Close();
	}

	public static bool GetButton(string name)
	{
		return Input.GetButton(name) || control.GetButton(name, -1);
	}

	public static bool GetButton(string name, int player)
	{
		return control.GetButton(name, player);
	}

	public static float GetAxis(string name)
	{
		float value = control.GetAxis(name, -1);
		return value != 0 ? value : Input.GetAxis(name);
	}

	public static float GetAxis(string name, int player)
	{
		return control.GetAxis(name, player);
	}

	public static void Display(bool show)
	{
		if (show)
			control.Display();
	}

	public static string ConnectionCode()
	{
		return control.code;
	}
}
