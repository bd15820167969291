/*
 * Fires the shell prefab when the Fire button is held or WiiAlbenix.myfire is set, limited by
 * fireRate and ammo. Each shell moves along local z and is destroyed after ten seconds.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ProjectileShooter : MonoBehaviour {
	public AudioClip shotsound;
	public GameObject shellPrefab;
	public int proyectilevelocity;
	public int ammo ;
	public float fireRate = 1;
	/// <summary>
	/// Earliest time of the next shot; it starts at zero.
	/// </summary>
	private float nextfire;
	
	public void FixedUpdate () {

	
		if (Inputs.GetButton("Fire") && (Time.time > nextfire) && (ammo > 0) ){
			ShotProyectile();
		}

		if (WiiAlbenix.myfire && (Time.time > nextfire) && (ammo > 0) ){
			ShotProyectile();
			// The flag is cleared only when a shot fires, so a request made during cooldown stays
			// pending.
			WiiAlbenix.myfire=false;
		}
	}
	
	public void ShotProyectile(){
		if (Time.time > nextfire)
			{
				GameObject proyectilesplat = (GameObject)Instantiate(shellPrefab , transform.position , transform.rotation);
				((Rigidbody)proyectilesplat.GetComponentInChildren(typeof(Rigidbody))).velocity = transform.TransformDirection(new Vector3( 0 , 0 , proyectilevelocity));
				ammo--;
				if (shotsound)
					audio.PlayOneShot(shotsound);	
				Destroy(proyectilesplat, 10);	
				// This timestamp also blocks the second branch from firing in the same step.
				nextfire = Time.time + fireRate;
 			}
        
	}
}
