/*
 * Runs a single-player pit game with lives, score and a timed multiplier. Start spawns the ball
 * and builds the first level at height 0. Next runs when the ball reaches a pit: it adds 500 times
 * the multiplier, raises the multiplier, resets its timer and builds a level 15 lower. Update
 * eases the attached object to eight above the current level and, once there, respawns a fallen
 * ball, or spawns one when Hold is pressed if there is no ball. OnGUI draws the score, lives and
 * multiplier, and shows the connection code until Inputs.control is activated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TiltPit : MonoBehaviour
{
	public GameObject cube;
	public GameObject pit;
	public GameObject tilter;
	public GameObject ball;
	public float max;
	int pos;
	Transform player;
	/// <summary>
	/// Level waiting to be destroyed; each DestroyMe call removes the one stored by the previous
	/// call and stores its own.
	/// </summary>
	GameObject destroy;
	int score;
	int lives;
	int multiplier;
	/// <summary>
	/// Seconds left before the multiplier falls back to 1; Next sets it to 8.
	/// </summary>
	float tick;
	public GUIStyle scoreStyle;
	public GUIStyle multiplierStyle;
	public Texture2D codeImage;
	public TiltPit()
	{
		max=10;
		lives=3;
		multiplier=1;
		tick=5.0f;
	}

	public virtual  void Start()
	{
		Physics.gravity=new Vector3(0,-19.62f,0);
		Spawn();
		Make(0);
	}

	/// <summary>
	/// Builds a level at height y from a tilter, a pit of random size and four cube slabs, all
	/// parented to the tilter so they tilt as one.
	/// </summary>
	public virtual  void Make(object y)
	{
		float size=UnityEngine.Random.Range(1.25f,2.0f);
		GameObject tilt=(GameObject)UnityEngine.Object.Instantiate(tilter);
		Vector3 tiltPosition=tilt.transform.position;
		tiltPosition.y=RuntimeServices.UnboxSingle(y);
		tilt.transform.position=tiltPosition;
		BoxCollider box=tilt.collider as BoxCollider;
		Vector3 boxSize=box.size;
		boxSize.x=(max-size)*2;
		boxSize.z=(max-size)*2;
		box.size=boxSize;
		// The pit center stays at least size away from each edge; with max 10 and size 2 it falls
		// between -8 and 8.
		Vector3 pitPos=new Vector3(UnityEngine.Random.Range((-max+size),(max-size)),RuntimeServices.UnboxSingle(y),UnityEngine.Random.Range((-max+size),(max-size)));
		GameObject hole=(GameObject)UnityEngine.Object.Instantiate(pit);
		hole.transform.position=pitPos;
		hole.transform.localScale=new Vector3(size,size,1);
		Debug.Log(pitPos);
		GameObject down=(GameObject)UnityEngine.Object.Instantiate(cube);
		down.transform.position=new Vector3(-max,RuntimeServices.UnboxSingle(y),(pitPos.z+(size/2)));
		down.transform.localScale=new Vector3((max-down.transform.position.z),1,Mathf.Abs((((-max)-pitPos.x)-(size/2))));
		GameObject up=(GameObject)UnityEngine.Object.Instantiate(cube);
		up.transform.position=new Vector3(max,RuntimeServices.UnboxSingle(y),max);
		up.transform.localScale=new Vector3(-((max-pitPos.z)+(size/2)),1,(-(max-(pitPos.x+(size/2)))));
		GameObject side1=(GameObject)UnityEngine.Object.Instantiate(cube);
		side1.transform.position=new Vector3((pitPos.x-(size/2)),RuntimeServices.UnboxSingle(y),-max);
		side1.transform.localScale=new Vector3(Mathf.Abs(((-max)-(pitPos.z-(size/2)))),1,(max-(pitPos.x-(size/2))));
		GameObject side2=(GameObject)UnityEngine.Object.Instantiate(cube);
		side2.transform.position=new Vector3(-max,RuntimeServices.UnboxSingle(y),-max);
		side2.transform.localScale=new Vector3(Mathf.Abs(((-max)-(pitPos.z+(size/2)))),1,Mathf.Abs(((-max)-(pitPos.x-(size/2)))));
		hole.transform.parent=tilt.transform;
		down.transform.parent=tilt.transform;
		up.transform.parent=tilt.transform;
		side1.transform.parent=tilt.transform;
		side2.transform.parent=tilt.transform;
	}

	public virtual  void Next(object ball)
	{
		// With multiplier 3 a pit adds 1500, and the next pit is worth 2000 if it is reached
		// before the timer runs out.
		score+=multiplier*500;
		multiplier+=1;
		tick=8.0f;
		pos-=15;
		Make(pos);
	}

	/// <summary>
	/// Waits two seconds, destroys the level stored by the previous call and keeps this one, so the
	/// latest cleared level stays until the next pit is reached.
	/// </summary>
	public virtual IEnumerator DestroyMe(object me)
	{
		yield return new WaitForSeconds(2);
		if(destroy)
		{
			UnityEngine.Object.Destroy(destroy);
		}
		this.destroy=((GameObject)me);
		yield break;
	}

	public virtual  void Update()
	{
		if((transform.position.y!=(pos+8)))
		{
			Vector3 position=transform.position;
			position.y=Mathf.Lerp(transform.position.y,(pos+8),Time.deltaTime*2);
			transform.position=position;
			// The lerp only approaches pos+8, so the height snaps to it once within 0.05; spawning
			// is checked only after that snap.
			if((transform.position.y<(pos+8.05f)))
			{
				if((transform.position.y>(pos+7.95f)))
				{
					position=transform.position;
					position.y=pos+8;
					transform.position=position;
				}
			}
		}
		else
		{
			if(player==null)
			{
				if((Inputs.GetButton("Hold")))
				{
					Spawn();
				}
			}
			else
			{
				// The fallen ball is destroyed before Spawn; with no lives left Spawn does
				// nothing, and player then reads as null.
				if((player.position.y<(pos-30)))
				{
					UnityEngine.Object.Destroy(player.gameObject);
					Spawn();
				}
			}
		}
		// The timer counts down each frame; once it runs out, the multiplier is held at 1 and the
		// timer at 0.
		if(tick>0)
		{
			tick-=Time.deltaTime;
		}
		else
		{
			multiplier=1;
			tick=0;
		}
	}

	public virtual  void Spawn()
	{
		if(lives>0)
		{
			player=((GameObject)UnityEngine.Object.Instantiate(ball,new Vector3(0,(pos+10),0),Quaternion.identity)).transform;
			// Every spawn costs a life, including the first one in Start, so three lives give
			// three balls.
			lives-=1;
			multiplier=1;
		}
	}

	public virtual  void OnGUI()
	{
		GUI.color=Color.black;
		GUI.Label(new Rect(50,20,200,50),"SCORE "+score,scoreStyle);
		GUI.Label(new Rect(Screen.width-150,20,200,50),lives+" LIVES",scoreStyle);
		if(multiplier>1)
		{
			// The label shifts from green to red as the 8-second timer runs down; at tick 2 it is
			// three quarters of the way to red.
			GUI.color=Color.Lerp(Color.green,Color.red,(8-tick)/8);
			GUI.Label(new Rect((Screen.width/2)-50,20,100,100),multiplier+"X",multiplierStyle);
		}
		// The code image and connection code stay in the middle of the screen until a controller
		// has activated.
		if(!Inputs.control.activated)
		{
			GUI.color=Color.white;
			GUI.DrawTexture(new Rect((Screen.width/2)-128,(Screen.height/2)-64,256,128),codeImage);
			GUI.Label(new Rect((Screen.width/2)-20,(Screen.height/2)+10,256,128),Inputs.ConnectionCode(),scoreStyle);
		}
	}
}
