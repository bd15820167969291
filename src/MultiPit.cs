/*
 * Runs a multiplayer pit game. Start builds the first tilting level at height 0, and Next scores
 * the ball that reached a pit and builds a new level 15 units lower. Update eases the attached
 * object to eight above the current level and, once it is there, respawns any ball that has fallen
 * 30 below the level. PlayerConnected fills one of eight player slots with a tinted ball and sends
 * that player's color, score text and code image through Inputs.control. The int pos is the shared
 * level height read by Make, Update, Spawn and PlayerConnected.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MultiPit : MonoBehaviour
{
	public GameObject cube;
	public GameObject pit;
	public GameObject tilter;
	public GameObject ball;
	public float max;
	public Color[] colors;
	/// <summary>
	/// Height of the newest level; starts at 0 and drops by 15 for each pit reached.
	/// </summary>
	int pos;
	/// <summary>
	/// One ball per player slot, indexed by the number given to PlayerConnected; Update skips null
	/// slots.
	/// </summary>
	Transform[] players;
	public GUIStyle scoreStyle;
	public Texture2D codeImage;
	public MultiPit()
	{
		max=10;
	}

	public virtual  void Start()
	{
		// Twice the default downward gravity of 9.81.
		Physics.gravity=new Vector3(0,-19.62f,0);
		players=new Transform[8];
		Make(0);
	}

	/// <summary>
	/// Builds one level at height y: a tilter whose collider covers the floor, a pit of random size
	/// at a random spot inside it, and four cube slabs around the pit.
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
		// With max 10 and size 1.5 the collider spans 17 units in x and z, the same range the pit
		// center is drawn from below.
		boxSize.x=(max-size)*2;
		boxSize.z=(max-size)*2;
		box.size=boxSize;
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
		// Parenting comes after placement, so the pieces keep the world positions set above and
		// then follow the tilter's rotation.
		hole.transform.parent=tilt.transform;
		down.transform.parent=tilt.transform;
		up.transform.parent=tilt.transform;
		side1.transform.parent=tilt.transform;
		side2.transform.parent=tilt.transform;
	}

	public virtual  void Next(GameObject player)
	{
		(player.GetComponent("Ball") as Ball).Score(500);
		// Levels stack downward at 0, -15, -30 and so on.
		pos-=15;
		Make(pos);
	}

	public virtual  void DestroyMe(object me)
	{
		UnityEngine.Object.Destroy(((UnityEngine.Object)me));
	}

	public virtual  void Update()
	{
		int j;
		// The lerp only approaches pos+8, so the height snaps to it once within 0.05; the fall
		// check below runs only after that snap.
		if((transform.position.y!=(pos+8)))
		{
			Vector3 position=transform.position;
			position.y=Mathf.Lerp(transform.position.y,(pos+8),Time.deltaTime*2);
			transform.position=position;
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
			j=0;
			while(j<players.Length)
			{
				if(players[j]!=null)
				{
					// With pos -15, a ball below y -45 is replaced.
					if((players[j].position.y<(pos-30)))
					{
						Spawn(j);
					}
				}
				j++;
			}
		}
	}

	public virtual  void PlayerConnected(int nr)
	{
		Debug.Log(nr);
		// A slot that already has a ball keeps it, but setup is sent again and its score is reset
		// to 0.
		if(players[nr]==null)
		{
			players[nr]=((GameObject)UnityEngine.Object.Instantiate(ball,new Vector3(0,(pos+10),0),Quaternion.identity)).transform;
			// Cloning the shared material lets each ball get its own tint without changing the
			// others or the prefab.
			players[nr].renderer.material=((Material)UnityEngine.Object.Instantiate(ball.renderer.sharedMaterial));
			players[nr].renderer.material.SetColor("_ReflectColor",colors[nr]);
		}
		Inputs.control.SetDestination(nr);
		// Color channels are scaled from 0-1 to 0-255 integers.
		Inputs.control.SetColor((int)(colors[nr].r*255),(int)(colors[nr].g*255),(int)(colors[nr].b*255));
		Inputs.control.SendInfo(400,400,200,200,"Score \n 0000",-1);
		Inputs.control.SendImage(codeImage);
		(players[nr].GetComponent("Ball") as Ball).player=nr;
		(players[nr].GetComponent("Ball") as Ball).score=0;
	}

	public virtual  void Spawn(object nr)
	{
		// Clones the fallen ball at the drop point two units above the level and then destroys the
		// original; the clone carries over the original's component field values.
		Transform temp=players[RuntimeServices.UnboxInt32(nr)];
		players[RuntimeServices.UnboxInt32(nr)]=((Transform)UnityEngine.Object.Instantiate(temp,new Vector3(0,(pos+10),0),Quaternion.identity)).transform;
		UnityEngine.Object.Destroy(temp.gameObject);
	}

	public virtual  void OnGUI()
	{
		// Draws the code image in the top right corner with the connection code over it.
		GUI.DrawTexture(new Rect(Screen.width-260,0,256,128),codeImage);
		GUI.Label(new Rect(Screen.width-150,74,256,128),Inputs.ConnectionCode(),scoreStyle);
	}
}
