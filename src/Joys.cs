/*
 * Copies a Joystick's position, name and axis names into a standalone value that Set updates and
 * Check reads back by axis name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Joys
{
	public float x;
	public float y;
	public string name;
	public string horizontal;
	public string vertical;
	public Joys(Joystick joy)
	{
		x=joy.x;
		y=joy.y;
		name=joy.name;
		horizontal=joy.horizontal;
		vertical=joy.vertical;
	}

	public virtual  void Set(float X, float Y)
	{
		x=X;
		y=Y;
	}

	public virtual  float Check(object nam)
	{
		return RuntimeServices.EqualityOperator(nam,horizontal)?x:RuntimeServices.EqualityOperator(nam,vertical)?y:0;
	}
}
