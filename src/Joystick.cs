/*
 * Holds a joystick's screen rectangle, its current x and y, and the two axis names those values
 * answer to.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Joystick
{
	public Rect rect;
	public float x;
	public float y;
	public string name;
	public int type;
	public string horizontal;
	public string vertical;
	public Joystick()
	{
	}

	public virtual  void Set(float X, float Y)
	{
		x=X;
		y=Y;
	}

	public virtual  string Print(object k)
	{
		this.name=((string)k);
		// Print also stores k as the name; y is flipped against a height of 1000, so a rect at y
		// 100 with height 200 prints 700.
		return rect.x+";"+(1000-(rect.y+rect.height))+";"+rect.width+";"+rect.height+";"+name+";"+type;
	}

	public virtual  float Check(object nam)
	{
		return RuntimeServices.EqualityOperator(nam,horizontal)?x:RuntimeServices.EqualityOperator(nam,vertical)?y:0;
	}
}
