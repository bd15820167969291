/*
 * Runs every frame: while the Reload input button is held, not only on its first frame, it loads
 * scene N00FestivalSF-02 and logs a message.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ReloadLoader02 : MonoBehaviour
{

	public virtual void Update ()
	{
		if (Input.GetButton("Reload"))
		{
			Application.LoadLevel("N00FestivalSF-02");
			UnityEngine.Debug.Log("recharge le niveau 02") ;
		}
	}

	public virtual void Main (  )
	{
	}
}
