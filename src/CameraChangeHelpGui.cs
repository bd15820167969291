/*
 * Shows a help panel only while a collider is inside this object's trigger. OnTriggerEnter and
 * OnTriggerExit set buttonOn, and OnGUI draws nothing while it is false. Two hotspots choose which
 * of two texture windows is open, and each clears the other flag. The picture1 button closes both
 * windows.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraChangeHelpGui : MonoBehaviour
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
	Rect windowRect3 = new Rect(100,190,595,415);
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
			// The flags are not reset in OnTriggerExit, so a window left open reappears when a
			// collider enters the trigger again.
			if (GUI.Button(new Rect(100,20,300,150),picture1,customButton)) {
				windowOn2 = false;
				windowOn3 = false;
			}
			if (GUI.Button(new Rect(100,200,500,40),"APPUYER SUR C POUR CHANGER DE CAMERA")) {
				windowOn2 = false;
				windowOn3 = true;
			}
			// This empty 10-pixel button spans y 180 to 190, just above the camera-key button at y
			// 200, and serves as a thin hotspot for the videoTexture1 window.
			if (GUI.Button(new Rect(100,180,500,10), "")) {
				windowOn2 = true;
				windowOn3 = false;
			}
			GUI.Button(new Rect(100,20,300,150),picture2,customBox);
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
