/*
 * Runs every frame: while the Reload input button is held, not only on its first frame, it loads
 * scene N00FestivalSF-00 and logs a message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ReloadLoader00 : MonoBehaviour
{
	
	public virtual void Update ()
	{
		if (Input.GetButton("Reload"))
		{
			Application.LoadLevel("N00FestivalSF-00");
			UnityEngine.Debug.Log("recharge le niveau 00") ;
		}
	}

	public virtual void Main (  )
	{
	}
}
