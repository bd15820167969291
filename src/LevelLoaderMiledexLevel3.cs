/*
 * Each frame, Update asks Inputs.GetButton about the "level" button and loads scene
 * Miledex-Cyber-Singul-Niveau3 when it returns true.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LevelLoaderMiledexLevel3 : MonoBehaviour
{	
	public virtual void Update ()
	{
		if (Inputs.GetButton("level"))
		{
			Application.LoadLevel("Miledex-Cyber-Singul-Niveau3");
			UnityEngine.Debug.Log("chargement niveau") ;
		}
	}

	public virtual void Main (  )
	{
	}
}
