/*
 * Shrinks the Light's range by one every fadeRate seconds until zero, then destroys the object 0.1
 * s later; the defaults take 41 steps, about 1.2 s.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fadeOutLight : MonoBehaviour
{
	public int afterlightstartRange = 41;
	public float fadeRate = 0.03f;

	public virtual System.Collections.IEnumerator Start()
	{
		while(afterlightstartRange>=1){
			afterlightstartRange--;			
			GetComponent<Light>().range = afterlightstartRange;
			yield return new WaitForSeconds(fadeRate);
		}

		Destroy(gameObject,0.1f);
	}
        
    public virtual void Main()
	{}
}
