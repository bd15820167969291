/*
 * Shows a controls help panel only while any collider is inside this object's trigger, with no tag
 * check. The movement-keys button opens the videoTexture1 window, and the camera/fire button opens
 * the videoTexture2 window. Each button clears the other flag, and the picture1 button closes both
 * windows.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraControlsHelpGui : MonoBehaviour
{

	
	public GUISkin mySkin;
	public Texture2D picture1;
	public Texture2D picture2;
	public GUIStyle customButton;
	public GUIStyle customBox;
	//Pour Infos
	bool buttonOn = false;
	bool windowOn1 = false;
	bool windowOn2 = false;
	bool windowOn3 = false;
	Rect windowRect1 = new Rect(20,200,620,470);
	Rect windowRect2 = new Rect(100,190,595,415);
	Rect windowRect3 = new Rect(200,190,595,415);
	//Video
	public Texture2D videoTexture1;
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
			if (GUI.Button(new Rect(100,20,300,150),picture1,customButton)) {
				windowOn2 = false;
				windowOn3 = false;
			}
			if (GUI.Button(new Rect(100,250,500,40),"C = change camera   F = tire")) {
				windowOn2 = false;
				windowOn3 = true;
			}
			if (GUI.Button(new Rect(100,180,500,40), "fleches Z,S,Q,D = Deplacement")) {
				windowOn2 = true;
				windowOn3 = false;
			}
			// The result is ignored, so this call only shows picture2 in the customBox style, from
			// x 300 to 600. That overlaps picture1's span of x 100 to 400.
			GUI.Button(new Rect(300,20,300,150),picture2,customBox);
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
