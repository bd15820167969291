/*
 * Runs every frame: while the Reload input button is held, not only on its first frame, it loads
 * scene N00FestivalSF-00Accueil and logs a message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ReloadLoaderAccueil : MonoBehaviour
{

	public virtual void Update ()
	{
		if (Input.GetButton("Reload"))
		{
			Application.LoadLevel("N00FestivalSF-00Accueil");
			UnityEngine.Debug.Log("recharge le niveau Accueil") ;
		}
	}

	public virtual void Main (  )
	{
	}
}
