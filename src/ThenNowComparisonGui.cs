/*
 * Shows a THEN/NOW comparison panel only while any collider is inside this object's trigger. NOW
 * opens a window whose content is the videoTexture1 MovieTexture, THEN opens one with
 * videoTexture2, and the picture1 button closes both. Both window rects start at (340,217), so
 * either choice appears in the same place.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ThenNowComparisonGui : MonoBehaviour
{

	public GUISkin mySkin;

	//Pour Infos
	bool buttonOn = false;
	bool windowOn1 = false;
	bool windowOn2 = false;
	bool windowOn3 = false;
	Rect windowRect1 = new Rect(20,200,620,470);
	Rect windowRect2 = new Rect(340,217,595,415);
	Rect windowRect3 = new Rect(340,217,595,415);
	//Video
	public Texture2D picture1;
	public Texture2D picture2;
	public GUIStyle customButton;
	public GUIStyle customBox;
	public MovieTexture videoTexture1;
	public Texture2D videoTexture2;
	
	public virtual void OnTriggerEnter ( Collider other   )
	{
		buttonOn = true;
	}
	
	public virtual void OnTriggerExit ( Collider other   )
	{
		buttonOn = false;
	}
	
	//Fonction GUI
	
	public virtual void OnGUI (  )
	{

		GUI.skin = mySkin;
		if (buttonOn) {
			if (GUI.Button(new Rect(360,25,100,30),picture1,customButton)) {
				windowOn2 = false;
				windowOn3 = false;
			}
			// THEN spans x 342 to 625 and NOW spans x 625 to 908. Together they sit side by side
			// just under the picture2 box, which spans x 340 to 910 and ends at y 170.
			if (GUI.Button(new Rect(342,168,283,30),"THEN")) {
				windowOn3 = true;
				windowOn2 = false;
			}
			if (GUI.Button(new Rect(625,168,283,30), "NOW")) {
				windowOn2 = true;
				windowOn3 = false;
			}
			GUI.Button(new Rect(340,20,570,150),picture2,customBox);
			if (windowOn2) {
				windowRect2 = GUI.Window ( 0, windowRect2, new GUI.WindowFunction(this.WindowFunction), videoTexture1);
			}
			if (windowOn3) {
				windowRect3 = GUI.Window ( 0, windowRect3, new GUI.WindowFunction(this.WindowFunction), videoTexture2);
			}
		}
	}

	public virtual void WindowFunction(int windowID)
	{
	}

	public virtual void Main (  )
	{
	}
}
