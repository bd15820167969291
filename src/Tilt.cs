/*
 * While Hold is pressed, eases the attached object's x and z tilt toward 30 degrees per unit of
 * the Vertical and Horizontal axes, and eases it back toward level otherwise. When a collider
 * enters its trigger, it sends Next with that object and DestroyMe with its own object to the main
 * camera.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Tilt : MonoBehaviour
{
	public Vector3 rotation;
	public bool moveable;
	public Tilt()
	{
		rotation=Vector3.zero;
		moveable=true;
	}

	public virtual  void Update()
	{
		if(moveable)
		{
			Vector2 pointer=Vector2.zero;
			if((Inputs.GetButton("Hold")))
			{
				pointer=new Vector2(Inputs.GetAxis("Horizontal"),Inputs.GetAxis("Vertical"));
			}
			rotation.x=(Mathf.Lerp((180+rotation.x),(180-(pointer.y*30)),Time.deltaTime))-180;
			rotation.z=(Mathf.Lerp((180+rotation.z),(180-(pointer.x*30)),Time.deltaTime))-180;
			transform.localEulerAngles=rotation;
		}
	}

	public virtual  void OnTriggerEnter(Collider info)
	{
		Camera.main.SendMessage("Next",info.gameObject);
		Camera.main.SendMessage("DestroyMe",gameObject);
	}
}
