/*
 * Shows a painting-detail panel only while any collider is inside this object's trigger. The
 * caption button opens the videoTexture2 window, the empty strip below it opens the videoTexture1
 * window, and the picture1 button closes both. windowOn2 and windowOn3 are never set true
 * together, so the two windows can share id 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PaintingDoorLatchGui : MonoBehaviour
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
	Rect windowRect2 = new Rect(500,190,595,415);
	Rect windowRect3 = new Rect(500,250,595,415);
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
			if (GUI.Button(new Rect(500,10,300,150),picture1,customButton)) {
				windowOn2 = false;
				windowOn3 = false;
			}
			if (GUI.Button(new Rect(500,165,500,50),"Don José Nieto Velázquez a la main sur un loquet de porte")) {
				windowOn2 = false;
				windowOn3 = true;
			}
			// The caption button above covers y 165 to 215, so this strip at y 205 to 230 overlaps
			// its bottom 10 pixels, and only y 215 to 230 is the strip's own area.
			if (GUI.Button(new Rect(500,205,500,25), "")) {
				windowOn2 = true;
				windowOn3 = false;
			}
			GUI.Button(new Rect(700,10,300,150),picture2,customBox);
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
