/*
 * Renders the attached camera into a cubemap each frame, creating a 64-pixel one for the
 * material's _Cube texture when none is assigned.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Reflection : MonoBehaviour
{
	public Cubemap cubemap;
	public Reflection()
	{
	}

	public virtual  void Start()
	{
		if(cubemap==null)
		{
			cubemap=new Cubemap(64,TextureFormat.ARGB32,false);
			renderer.material.SetTexture("_Cube",cubemap);
		}
	}

	public virtual  void LateUpdate()
	{
		camera.RenderToCubemap(cubemap,63);
	}
}
