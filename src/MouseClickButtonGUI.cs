/*
 * Swaps this object's GUITexture image on mouse events: hovertex on enter, normalTex on exit and
 * tableau on click. Moving away after a click restores normalTex, so tableau stays only while the
 * cursor remains over the object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MouseClickButtonGUI : MonoBehaviour
{

	public Texture2D normalTex;
	public Texture2D hovertex;
	public Texture2D tableau;
	
	public virtual void OnMouseEnter ()
	{
		guiTexture.texture = hovertex;
	}
	
	public virtual void OnMouseExit ()
	{
		guiTexture.texture = normalTex;
	}

	public virtual void OnMouseDown() {
		guiTexture.texture = tableau;
	}

	public virtual void Main (  )
	{
	}
}
