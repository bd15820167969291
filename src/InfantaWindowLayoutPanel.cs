/*
 * While any collider is inside this object's trigger, draws a panel pushed right to x 1000 with
 * two pictures, two thin unlabeled strips and one of two texture windows. Trigger events set
 * buttonOn; OnGUI checks it on each pass and leaves the window flags untouched while the panel is
 * hidden.
 */
using System;
[System.Serializable]
public class InfantaWindowLayoutPanel : UnityEngine.MonoBehaviour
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

	public InfantaWindowLayoutPanel()
	{
		windowRect1 = new UnityEngine.Rect(20, 200, 620, 470);
		// Both windows share one rectangle at (1000, 190), so window 2 and window 3 appear in the
		// same spot, directly under the strips.
		windowRect2 = new UnityEngine.Rect(1000, 190, 595, 415);
		windowRect3 = new UnityEngine.Rect(1000, 190, 595, 415);
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		buttonOn = true;
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		buttonOn = false;
	}
	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = mySkin;
		if (buttonOn)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1000, 20, 300, 150), picture1, customButton))
			{
				windowOn2 = false;
				windowOn3 = false;
			}
			// Two 10-pixel strips at y 168–178 and 180–190, 2 pixels apart: the upper one opens
			// window 3 and the lower one opens window 2.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 168, 500, 10), ""))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 180, 500, 10), ""))
			{
				windowOn2 = true;
				windowOn3 = false;
			}
			// Spans x 1250–1550, overlapping the first picture's 1000–1300 by 50 pixels.
			UnityEngine.GUI.Button(new UnityEngine.Rect(1250, 20, 300, 150), picture2, customBox);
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
