/*
 * Describes one on-screen control and prints its rectangle, type and function as
 * semicolon-separated text, adding x and y when the type contains "Slider".
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Element
{
	public Rect rect;
	public string type;
	public string funct;
	public float x;
	public float y;
	public Element()
	{
		type="Button";
	}

	public virtual  string Print()
	{
		return rect.x+";"+rect.y+";"+rect.width+";"+rect.height+";"+type+";"+funct+(type.Contains("Slider")?";"+x+";"+y:string.Empty);
	}
}
