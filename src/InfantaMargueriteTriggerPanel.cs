/*
 * While any collider stays inside this object's trigger, draws a panel of two pictures and two
 * text buttons that pick between two windows titled with textures. Only the trigger callbacks
 * write buttonOn; OnGUI reads it along with the two window flags, which keep their values while
 * the panel is hidden.
 */
using System;
[System.Serializable]
public class InfantaMargueriteTriggerPanel : UnityEngine.MonoBehaviour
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

	/// <summary>
	/// Window 2 spans x 500–1095 and y 190–605; window 3 has the same size but is shifted down 60
	/// pixels to start at y 250.
	/// </summary>
	public InfantaMargueriteTriggerPanel()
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
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 165, 500, 50), "l\'infante Marguerite-Thérèse (5 ans)"))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 205, 500, 25), "fermer"))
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
				// The returned rectangle is stored back so the next OnGUI pass draws the window in
				// the same place.
				windowRect3 = UnityEngine.GUI.Window(0, windowRect3, WindowFunction, videoTexture2);
			}
		}
	}
	public virtual void WindowFunction(int windowID)
	{
	}
}
