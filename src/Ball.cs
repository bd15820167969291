using System;
using UnityEngine;

[Serializable]
public class Ball : MonoBehaviour {
	public int player; //which mobile device is being used
	public int score; //total score
	public void Update () {
		Vector2 hold = Vector2.zero;
		if(Inputs.GetButton("Hold", player)) hold = new Vector2(Inputs.GetAxis("Horizontal", player), Inputs.GetAxis("Vertical", player));
		// Force applies only while Hold is pressed; deltaTime scaling keeps the push per second
		// steady, and the vertical axis is inverted onto z.
		rigidbody.AddForce(hold.x * 10000 * Time.deltaTime, 0, -hold.y * 10000 * Time.deltaTime);
	}
	public void Score(int points) {
 		score += points;
		//Sets a new display for the player's score
		Inputs.control.SetDestination(player);
		Inputs.control.SendInfo(400, 400, 200, 200, "Score \n "+score, -1);
	}
	public void OnGUI () {
		Inputs.Display(true);//displays joystick 
	}
}
