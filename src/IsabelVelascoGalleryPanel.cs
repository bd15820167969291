/*
 * Shows a panel with two pictures, a name button and a thin strip while the mouse hovers this
 * object's collider, and the buttons switch between two windows titled with textures. Mouse
 * callbacks drive buttonOn, and OnGUI draws only while it is set; the window flags persist across
 * hovers.
 */
using System;
[System.Serializable]
public class IsabelVelascoGalleryPanel : UnityEngine.MonoBehaviour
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

	public IsabelVelascoGalleryPanel()
	{
		windowRect1 = new UnityEngine.Rect(20, 200, 620, 470);
		windowRect2 = new UnityEngine.Rect(500, 190, 595, 415);
		windowRect3 = new UnityEngine.Rect(500, 250, 595, 415);
	}

	/// <summary>
	/// Unity calls this on each frame the pointer is over the collider, so the flag is set again
	/// and again rather than once.
	/// </summary>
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
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 10, 300, 150), picture1, customButton))
			{
				windowOn2 = false;
				windowOn3 = false;
			}
			// Opens window 3 (videoTexture2) and closes window 2, so the two are never shown
			// together.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 165, 500, 50), "Ménine, (demoiselle d\'honneur) doña Isabel de Velasco"))
			{
				windowOn2 = false;
				windowOn3 = true;
			}
			// Only this 5-pixel strip selects window 2, and at y 215 it lies just under the title's
			// 165–215 band.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 215, 500, 5), ""))
			{
				windowOn2 = true;
				windowOn3 = false;
			}
			// Drawn with customBox; its click result is discarded, so it only displays picture2.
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
