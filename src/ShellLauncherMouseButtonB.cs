using System;

using UnityEngine;

/// <summary>
/// Fires shellPrefab forward on a left click, limited by ammo and by one shot per fireRate seconds.
/// </summary>
[System.Serializable]
public class ShellLauncherMouseButtonB : MonoBehaviour
{

	//Pour la musique sur le tir
	public AudioClip shotsound;
	//Pour le missile sur le tir
	public GameObject shellPrefab;

	public int proyectilevelocity;
	public int ammo;

	public float fireRate ;
	private float nextfire ;
	
	public ShellLauncherMouseButtonB()
	{
		fireRate = 1;
	}
	
	public virtual void Update ()
	{
		//If we Press shotkey and we are avare of fire rate time and if we have ammo we call shot method
		if (Input.GetMouseButtonDown(0) && Time.time > nextfire && ammo > 0)
		{
			ShotProyectile ( );
		}
	}
	
	public virtual void ShotProyectile ()
	{
		// The cooldown is checked again so that direct calls also respect fireRate. For example,
		// with fireRate 1 and a shot at 5.0 s, firing is blocked until Time.time passes 6.0.
		if (Time.time > nextfire)
		{
			// The prefab or one of its children must carry a Rigidbody. Its velocity is set to
			// proyectilevelocity along this object's local forward axis.
			GameObject g = (GameObject) UnityEngine.Object.Instantiate( shellPrefab, transform.position, transform.rotation );
			((Rigidbody) g.GetComponentInChildren(typeof(Rigidbody))).velocity = transform.TransformDirection(new Vector3(0, 0, proyectilevelocity));
			ammo--;
			if (shotsound)
			{
				audio.PlayOneShot(shotsound);
			}
			// Each shell is removed 10 seconds after it spawns.
			Destroy( g, 10);
			nextfire = Time.time+fireRate;
		}
	}

	public virtual void Main (  )
	{
	}
}
