/*
 * While any collider is inside this object's trigger, draws two pictures, a text button and a
 * "fermer" button that choose between two windows titled with textures. OnTriggerEnter and
 * OnTriggerExit set buttonOn. OnGUI draws nothing while it is false and leaves the window flags as
 * they were.
 */
using System;
[System.Serializable]
public class McLuhanLinkPanel : UnityEngine.MonoBehaviour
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

	public McLuhanLinkPanel()
	{
		windowRect1 = new UnityEngine.Rect(20, 200, 620, 470);
		windowRect2 = new UnityEngine.Rect(500, 190, 595, 415);
		// Window 3 is 400 pixels wide, narrower than window 2's 595, so it spans x 500–900.
		windowRect3 = new UnityEngine.Rect(500, 250, 400, 415);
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
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 10, 300, 150), picture1, customButton))
			{
				windowOn2 = false;
				windowOn3 = false;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 165, 500, 50), "marshallmcluhanspeaks.com"))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			// Spans y 205–225, overlapping the text button's band by 10 pixels; clicking it sets
			// window 2 on and clears window 3.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 205, 500, 20), "fermer"))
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
