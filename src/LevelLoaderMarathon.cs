/*
 * Each frame, Update asks Inputs.GetButton about the "level" button and loads the Marathon scene
 * when it returns true.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LevelLoaderMarathon : MonoBehaviour
{	
	public virtual void Update ()
	{
		if (Inputs.GetButton("level"))
		{
			Application.LoadLevel("Marathon");
			UnityEngine.Debug.Log("chargement niveau") ;
		}
	}

	public virtual void Main (  )
	{
	}
}
