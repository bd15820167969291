/*
 * Draws labelText with GUILayout on every GUI pass. The text starts empty and becomes a fixed
 * string once any collider enters the trigger, and it never reverts.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggerLabelDisplay : MonoBehaviour
{

	public string labelText;
	
	public TriggerLabelDisplay()
	{
		labelText = "";
	}
	
	public virtual void OnGUI ()
	{
		GUILayout.Label( labelText);
	}
	
	public virtual void OnTriggerEnter ( Collider other   )
	{
		labelText = "mqlsdkfqlkfj";
	}
	
	public virtual void Main (  )
	{
	}
}
