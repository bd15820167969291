/*
 * Shows a hover panel of two pictures, a title button and a thin strip over a mouse-hovered
 * object, and the buttons open one of two texture windows. Unity's mouse callbacks set buttonOn,
 * and OnGUI reads it on every pass, drawing nothing while it is false. The two window flags keep
 * their values while the panel is hidden, so the last choice reappears on the next hover.
 */
using System;
[System.Serializable]
public class ArachneMetamorphosesPanel : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin mySkin;

	public UnityEngine.Texture2D picture1;

	public UnityEngine.Texture2D picture2;

	public UnityEngine.GUIStyle customButton;

	public UnityEngine.GUIStyle customBox;

	public UnityEngine.Texture2D videoTexture1;

	public UnityEngine.Texture2D videoTexture2;

	/// <summary>
	/// Set on every frame the pointer is over this object's collider, and cleared when it leaves.
	/// </summary>
	private bool buttonOn;

	private bool windowOn1;

	private bool windowOn2;

	private bool windowOn3;

	private UnityEngine.Rect windowRect1;

	private UnityEngine.Rect windowRect2;

	private UnityEngine.Rect windowRect3;

	public ArachneMetamorphosesPanel()
	{
		windowRect1 = new UnityEngine.Rect(20, 200, 620, 470);
		windowRect2 = new UnityEngine.Rect(500, 190, 595, 415);
		windowRect3 = new UnityEngine.Rect(500, 250, 595, 415);
	}

	public virtual void OnMouseOver()
	{
		buttonOn = true;
	}
	public virtual void OnMouseExit()
	{
		buttonOn = false;
	}
	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = mySkin;
		if (buttonOn)
		{
			// The first picture clears both flags, closing whichever window is open.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 10, 300, 150), picture1, customButton))
			{
				windowOn2 = false;
				windowOn3 = false;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 165, 500, 50), "Rubens-(copie) Metamorphoses d\'Ovide, Arachnee"))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 215, 500, 5), ""))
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
