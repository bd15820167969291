/*
 * Loads the Marathon scene as soon as a collider tagged exactly "Player" enters this object's
 * trigger, and ignores any other collider.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MarathonTriggerLoader : MonoBehaviour
{	
	public virtual void OnTriggerEnter ( Collider other   )
	{
		if (other.tag == "Player")
		{
			Application.LoadLevel("Marathon");
		}
	}

	public virtual void Main (  )
	{
	}
}
