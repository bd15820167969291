using System;
using UnityEngine;

[Serializable]
public class GameHud : MonoBehaviour {
	public GameObject cube;
	public GameObject pit;
	public GameObject tilter;
	public GameObject ball;
	public float max = 10;
	private int pos = 0;
	private Transform player;
	private GameObject destroy;
	private int score = 0;
	private int lives = 3;
	private int multiplier = 1;
	private float tick = 5f;
	public GUIStyle scoreStyle;
	public GUIStyle multiplierStyle;
	public Texture2D codeImage;
	public void OnGUI () {  
		GUI.color = Color.black;
		if(multiplier > 1) { //Shades the multiplier display from green to red over time.
			// With tick at 5 the shade is 3/8 of the way to red; Lerp clamps, so tick above 8
			// stays green.
			GUI.color = Color.Lerp(Color.green, Color.red, (8-tick)/8);
			GUI.Label(new Rect(Screen.width/2-50, 5, 50, 50), multiplier+"X", multiplierStyle);
		}
		//Displays the connection code if no one has connected to a device.
		if(!Inputs.control.activated) {
			// White resets any multiplier tint before drawing the code.
			GUI.color = Color.white;
			GUI.Label(new Rect(Screen.width/10-10, Screen.height/2+5, 500, 400), Inputs.ConnectionCode(), scoreStyle);
		}
	}
}
