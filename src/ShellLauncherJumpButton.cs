using System;

using UnityEngine;

/// <summary>
/// Fires shellPrefab while "Jump" is held, so the same key also fires if it is used for jumping.
/// </summary>
[System.Serializable]
public class ShellLauncherJumpButton : MonoBehaviour
{

	//Pour la musique sur le tir
	public AudioClip shotsound;
	//Pour le missile sur le tir
	public GameObject shellPrefab;

	public int proyectilevelocity;
	public int ammo;

	public float fireRate ;
	private float nextfire ;
	
	public ShellLauncherJumpButton()
	{
		fireRate = 1;
		
	}
	
	public virtual void FixedUpdate ()
	{
		//If we Press shotkey and we are avare of fire rate time and if we have ammo we call shot method
		if (Input.GetButton("Jump") && Time.time > nextfire && ammo > 0)
		{
			ShotProyectile ( );
		}
	}
	
	public virtual void ShotProyectile ()
	{
		// The cooldown is checked again so that direct calls also respect fireRate. For example,
		// with fireRate 1 and a shot at 5.0 s, the next shot comes after 6.0 s.
		if (Time.time > nextfire)
		{
			// The prefab or one of its children must carry a Rigidbody. Its velocity is set to
			// proyectilevelocity along local forward.
			GameObject g = (GameObject) UnityEngine.Object.Instantiate( shellPrefab, transform.position, transform.rotation );
			((Rigidbody) g.GetComponentInChildren(typeof(Rigidbody))).velocity = transform.TransformDirection(new Vector3(0, 0, proyectilevelocity));
			ammo--;
			if (shotsound)
			{
				audio.PlayOneShot(shotsound);
			}
			Destroy( g, 10);
			nextfire = Time.time+fireRate;
		}
	}

	public virtual void Main (  )
	{
	}
}
