/*
 * Pulses the attached light while the MoveVertical axis is positive, and turns it off otherwise.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MoveVerticalLightPulse : MonoBehaviour {
	public float duration = 1;

	public void Update () {
		
  		if ( Inputs.GetAxis ("MoveVertical") > 0 ) {	
			// duration is the pulse period in seconds.
			float phi = Time.time / duration * 2 * Mathf.PI;
			// Cosine remapped from -1..1 into 0..1, so intensity swings between 0 and 6.
			float amplitude = Mathf.Cos (phi) * 0.5f + 0.5f;
			light.intensity = amplitude * 6;
		}
		else{
			light.intensity = 0;
		}
	}
}
