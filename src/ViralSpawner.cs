/*
 * Starts a coroutine that spawns follower copies at random spots at the spawner's height, one per
 * interval, until maxSpawn exist.
 */
using System;
using UnityEngine;

[Serializable]
public class ViralSpawner : MonoBehaviour {
	public Rigidbody follower;
	public float intervals = 2;
	public int maxSpawn = 10;
	private int currSpawn = 0;
	public void Start () {
		StartCoroutine(Spawn());
	}
	public System.Collections.IEnumerator Spawn() {
		while(currSpawn < maxSpawn) {
			// Integer Range excludes its maximum, so x and z fall in -20 to 19.
			Instantiate(follower, new Vector3(UnityEngine.Random.Range(-20, 20), transform.position.y, UnityEngine.Random.Range(-20, 20)), transform.rotation);
			currSpawn++;
			yield return new WaitForSeconds(intervals);
		}
	}
}
