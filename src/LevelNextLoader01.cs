/*
 * Runs every frame: while the NextLevel input button is held, not only on its first frame, it
 * loads scene N00FestivalSF-01 and logs a message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LevelNextLoader01 : MonoBehaviour
{

	public virtual void Update ()
	{
		if (Input.GetButton("NextLevel"))
		{
			Application.LoadLevel("N00FestivalSF-01");
			UnityEngine.Debug.Log("Charge le niveau 01") ;
		}
	}

	public virtual void Main (  )
	{
	}
}
