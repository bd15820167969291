/*
 * Shows a panel of painting images far to the right, from x 1000, only while any collider is
 * inside this object's trigger. The picture1 button closes both texture windows, and two
 * unlabelled strips choose which window opens. The flags are not cleared when a collider leaves
 * the trigger, so the last choice shows again on re-entry.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PaintingBlankHotspotGui : MonoBehaviour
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
	Rect windowRect2 = new Rect(1000,190,595,415);
	Rect windowRect3 = new Rect(1000,190,595,415);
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
			if (GUI.Button(new Rect(1000,20,300,150),picture1,customButton)) {
				windowOn2 = false;
				windowOn3 = false;
			}
			// These two empty 10-pixel strips cover y 168 to 178 and y 180 to 190. The upper strip
			// opens the videoTexture2 window, and the lower strip opens the videoTexture1 window,
			// so at most one flag is true.
			if (GUI.Button(new Rect(500,168,500,10),"")) {
				windowOn2 = false;
				windowOn3 = true;
			}
			if (GUI.Button(new Rect(500,180,500,10), "")) {
				windowOn2 = true;
				windowOn3 = false;
			}
			GUI.Button(new Rect(1250,20,300,150),picture2,customBox);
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
