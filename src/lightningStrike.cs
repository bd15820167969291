/*
 * Spawns lightning prefabs at random world positions and plays thunder at this object's position
 * after a delay that grows with distance to the strike. FixedUpdate rolls for a strike on each
 * call and starts one of two coroutines, so strikes can overlap. They share dist and
 * soundseconddelaymr, which every branch recomputes right before use.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[System.Serializable]
public class lightningStrike : MonoBehaviour
{
	public GameObject lightningstrikewithsparks;
	public GameObject lightningstrikewithoutsparks1;
	public GameObject lightningstrikewithoutsparks2;
	public GameObject lightningstrikewithoutsparks3;

	/// <summary>
	/// Each axis of a strike position is drawn between its negative and positive randomizer; with
	/// both y defaults at 1, every strike sits at height 1.
	/// </summary>
	public float positivexvectorrandomizer = 100.0f;
    public float negativexvectorrandomizer = -100.0f;

	public float positiveyvectorrandomizer = 1.0f;
    public float negativeyvectorrandomizer = 1.0f;

	public float positivezvectorrandomizer = 100.0f;
    public float negativezvectorrandomizer = -100.0f;


    /// <summary>
    /// Chance per FixedUpdate call that any strike starts; hitRatio is the share of those that use
    /// the sparks prefab.
    /// </summary>
    public float strikeFrequency = 0.002f;
	public float hitRatio = 0.1f;

	public AudioClip lightningStrike1;
	public AudioClip lightningStrike2;
	public AudioClip lightningStrike3;
	
	public AudioClip lightningHIT;
	public float sounddistancemultiplier = 0.001f;
	public float soundseconddelayminimum = 2.0f;
	public float soundseconddelaymaximum = 10.0f;

	private float soundseconddelaymr;
	private float dist;


	public virtual System.Collections.IEnumerator lightningStrikeCarriedExplosion()
	{

		var position = new Vector3(Random.Range(negativexvectorrandomizer, positivexvectorrandomizer), Random.Range(negativeyvectorrandomizer, positiveyvectorrandomizer), Random.Range(negativezvectorrandomizer, positivezvectorrandomizer));
		var lighty = Instantiate(lightningstrikewithsparks, position, Quaternion.identity) as GameObject;

		// The two branches differ only in the clip played after the hit sound, each chosen half
		// the time.
		if(Random.value < 0.5f) {
			soundseconddelaymr = 0;
			dist = Vector3.Distance(transform.position, lighty.transform.position);
			// Delay is a random part of soundseconddelaymaximum plus dist ×
			// sounddistancemultiplier, then soundseconddelayminimum is added: random 0.5 and a
			// strike 100 units away give 5 + 0.1 + 2 = 7.1 s with the defaults.
			soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
			yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
			// Both clips play at this object's position, not at the strike's.
			AudioSource.PlayClipAtPoint(lightningHIT, transform.position);
			yield return new WaitForSeconds(0.2f);
			AudioSource.PlayClipAtPoint(lightningStrike3, transform.position);
		} else
		{
			soundseconddelaymr = 0;
			dist = Vector3.Distance(transform.position, lighty.transform.position);
			soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
			yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
			AudioSource.PlayClipAtPoint(lightningHIT, transform.position);
			yield return new WaitForSeconds(0.2f);
			AudioSource.PlayClipAtPoint(lightningStrike1, transform.position);
		}
	}

	public virtual System.Collections.IEnumerator lightningStrikeWithout()
	{

		// Each test draws a fresh random value, so prefab 1 comes up half the time and prefabs 2
		// and 3 a quarter each; each then plays one of two clips with equal chance.
		if(Random.value < 0.5f)
		{
			var position = new Vector3(Random.Range(negativexvectorrandomizer, positivexvectorrandomizer), Random.Range(negativeyvectorrandomizer, positiveyvectorrandomizer), Random.Range(negativezvectorrandomizer, positivezvectorrandomizer));
			var lighty = Instantiate(lightningstrikewithoutsparks1, position, Quaternion.identity) as GameObject;

			if(Random.value < 0.5f) {
				soundseconddelaymr = 0;
				dist = Vector3.Distance(transform.position, lighty.transform.position);
				soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
				yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
				AudioSource.PlayClipAtPoint(lightningStrike1, transform.position);
			} else
			{
				soundseconddelaymr = 0;
				dist = Vector3.Distance(transform.position, lighty.transform.position);
				soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
				yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
				AudioSource.PlayClipAtPoint(lightningStrike2, transform.position);
			}
		} else if(Random.value < 0.5f)
		{
			var position = new Vector3(Random.Range(negativexvectorrandomizer, positivexvectorrandomizer), Random.Range(negativeyvectorrandomizer, positiveyvectorrandomizer), Random.Range(negativezvectorrandomizer, positivezvectorrandomizer));
			var lighty = Instantiate(lightningstrikewithoutsparks2, position, Quaternion.identity) as GameObject;

			if(Random.value < 0.5f) {
				soundseconddelaymr = 0;
				dist = Vector3.Distance(transform.position, lighty.transform.position);
				soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
				yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
				AudioSource.PlayClipAtPoint(lightningStrike3, transform.position);
			} else
			{
				soundseconddelaymr = 0;
				dist = Vector3.Distance(transform.position, lighty.transform.position);
				soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
				yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
				AudioSource.PlayClipAtPoint(lightningStrike2, transform.position);
			}
		} else 
		{
			var position = new Vector3(Random.Range(negativexvectorrandomizer, positivexvectorrandomizer), Random.Range(negativeyvectorrandomizer, positiveyvectorrandomizer), Random.Range(negativezvectorrandomizer, positivezvectorrandomizer));
			var lighty = Instantiate(lightningstrikewithoutsparks3, position, Quaternion.identity) as GameObject;

			if(Random.value < 0.5f) {
				soundseconddelaymr = 0;
				dist = Vector3.Distance(transform.position, lighty.transform.position);
				soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
				yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
				AudioSource.PlayClipAtPoint(lightningStrike3, transform.position);
			} else
			{
				soundseconddelaymr = 0;
				dist = Vector3.Distance(transform.position, lighty.transform.position);
				soundseconddelaymr = (soundseconddelaymaximum * Random.value + dist * sounddistancemultiplier);
				yield return new WaitForSeconds(soundseconddelaymr + soundseconddelayminimum);
				AudioSource.PlayClipAtPoint(lightningStrike2, transform.position);
			}
		}
	}

	public virtual void FixedUpdate()
	{
		// The else pairs with the inner if: a strike starts with probability strikeFrequency, and
		// a fraction hitRatio of those start the sparks coroutine, 0.002 × 0.1 = 0.0002 per call
		// with the defaults.
		if(Random.value < strikeFrequency) 
		if(Random.value < hitRatio)
		StartCoroutine(lightningStrikeCarriedExplosion());
		else
		StartCoroutine(lightningStrikeWithout());
		
	}

	public virtual void Main()
	{}
}
