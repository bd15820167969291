using System;
using UnityEngine;

[Serializable]
public class Block : MonoBehaviour {
	public string nr = "";
	/// <summary>
	/// Vertical velocity is kept so gravity still acts; speed is axis times 5.
	/// </summary>
	public void Update () {
		//Identifies the player pressing the button and requests blocks to move along their axis.
		rigidbody.velocity = new Vector3(Inputs.GetAxis("Horizontal"+nr)*5, rigidbody.velocity.y, Inputs.GetAxis("Vertical"+nr)*5);
	}
}
