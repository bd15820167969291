/*
 * Runs every frame: while the LevelBefore input button is held, not only on its first frame, it
 * loads scene N00FestivalSF-00Accueil and logs a message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LevelBeforeLoaderAccueil : MonoBehaviour
{

	public virtual void Update ()
	{
		if (Input.GetButton("LevelBefore"))
		{
			Application.LoadLevel("N00FestivalSF-00Accueil");
			UnityEngine.Debug.Log("recharge le niveau 00accueil") ;
		}
	}

	public virtual void Main (  )
	{
	}
}
