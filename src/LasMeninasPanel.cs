/*
 * Displays a two-picture panel, a title button and an unlabeled bar while any collider is inside
 * this object's trigger, and the two buttons choose which of two texture-titled windows opens.
 * buttonOn is written only by the trigger callbacks and read by OnGUI, which draws nothing while
 * it is false.
 */
using System;
[System.Serializable]
public class LasMeninasPanel : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin mySkin;

	public UnityEngine.Texture2D picture1;

	public UnityEngine.Texture2D picture2;

	public UnityEngine.GUIStyle customButton;

	public UnityEngine.GUIStyle customBox;

	public UnityEngine.Texture2D videoTexture1;

	public UnityEngine.Texture2D videoTexture2;

	private bool buttonOn;

	private bool windowOn1;

	private bool windowOn2;

	private bool windowOn3;

	private UnityEngine.Rect windowRect1;

	private UnityEngine.Rect windowRect2;

	private UnityEngine.Rect windowRect3;

	public LasMeninasPanel()
	{
		windowRect1 = new UnityEngine.Rect(20, 200, 620, 470);
		windowRect2 = new UnityEngine.Rect(500, 190, 595, 415);
		windowRect3 = new UnityEngine.Rect(500, 250, 595, 415);
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		buttonOn = true;
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		buttonOn = false;
	}
	/// <summary>
	/// Unity may call OnGUI several times per frame, but GUI.Button returns true only on the event
	/// that completes a click, so each flag changes once per click.
	/// </summary>
	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = mySkin;
		if (buttonOn)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 10, 300, 150), picture1, customButton))
			{
				windowOn2 = false;
				windowOn3 = false;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 165, 500, 50), " Diego Velázquez, Las Meninas, La Famille de Philippe IV, 1656"))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			// Covers y 205–230, overlapping the title button's last 10 pixels; clicking it opens
			// window 2 and closes window 3.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 205, 500, 25), ""))
			{
				windowOn2 = true;
				windowOn3 = false;
			}
			UnityEngine.GUI.Button(new UnityEngine.Rect(700, 10, 300, 150), picture2, customBox);
			if (windowOn2)
			{
				windowRect2 = UnityEngine.GUI.Window(0, windowRect2, WindowFunction, videoTexture1);
			}
			if (windowOn3)
			{
				windowRect3 = UnityEngine.GUI.Window(0, windowRect3, WindowFunction, videoTexture2);
			}
		}
	}
	public virtual void WindowFunction(int windowID)
	{
	}
}
