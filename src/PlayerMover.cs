/*
 * Moves a CharacterController relative to the main camera from Inputs axes with InputSuffix
 * appended, turns the body toward the direction of travel, and crossfades the first child's
 * animation between idle and walk.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayerMover : MonoBehaviour
{
	public float speed;
	public float tourne;
	public string InputSuffix;
	public float jumpSpeed;
	public CharacterController controller;
	public Animation child;
	public PlayerMover()
	{
		speed=5.0f;
		tourne=2;
		InputSuffix=string.Empty;
		jumpSpeed=10.0f;
	}

	public virtual  void Start()
	{
		this.controller=((CharacterController)GetComponent(typeof(CharacterController)));
		child=transform.GetChild(0).animation;
	}

	public virtual  void Update()
	{
		child.CrossFade("idle");
		// Movement runs only when vertical input is at least 0.2 in size; horizontal input alone
		// does nothing.
		if((Mathf.Abs(Inputs.GetAxis("MoveVertical"+InputSuffix))>=0.2f))
		{
			Vector3 moveDirection=Camera.main.transform.TransformDirection(Vector3.right)*Inputs.GetAxis("MoveHorizontal"+InputSuffix)+(-Inputs.GetAxis("MoveVertical"+InputSuffix)*Camera.main.transform.TransformDirection(Vector3.forward));
			moveDirection.y=0;
			moveDirection=moveDirection.normalized*speed;
			// y is set after normalizing, so the downward push does not reduce horizontal speed.
			moveDirection.y=-9.8f*Time.deltaTime;
			this.controller.Move(moveDirection*Time.deltaTime);
			moveDirection.y=0;
			if(moveDirection!=Vector3.zero)
			{
				// Setting forward gives the target rotation; the start rotation is then restored,
				// and the body turns part of the way at a rate of speed times tourne.
				Quaternion startRotation=transform.rotation;
				transform.forward=moveDirection.normalized;
				Quaternion targetRotation=transform.rotation;
				transform.rotation=startRotation;
				transform.rotation=Quaternion.Lerp(transform.rotation,targetRotation,Time.deltaTime*speed*tourne);
				child.CrossFade("walk");
			}
			else
			{
				child.CrossFade("idle");
			}
		}
	}
}
