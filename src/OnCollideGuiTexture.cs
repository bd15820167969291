/*
 * Enables the assigned GUITexture on any collision with this object, and nothing here disables it
 * again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class OnCollideGuiTexture : MonoBehaviour
{

	public GUITexture tex;
	
	public virtual void OnCollisionEnter ( Collision collision   )
	{
		tex.enabled = true;

		
	}
	
	public virtual void Main (  )
	{
	}
}
