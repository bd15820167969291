using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class BlockPit : MonoBehaviour
{
	public GameObject cube;
	public GameObject PitPrefab;
	public GameObject tilter;
	public GameObject ball;
	public float max = 10;
	int pos;
	Transform player;
	GameObject destroy;
	int score;
	int lives = 3;
	int multiplier = 1;
	float tick = 5;
	public GUIStyle scoreStyle;
	public GUIStyle multiplierStyle;
	public Texture2D codeImage;
	public virtual void Start ()
	{
		// Twice the Earth gravity of 9.81 that Unity uses by default, so balls fall faster.
		Physics.gravity = new Vector3(0, -19.62f, 0);
		Make(0);
		Spawn();
	}
	
	public virtual void Make (object y)
	{
		// Hole size. Its centre is kept within ±(max-s) so the hole never crosses the platform
		// edge. With max=10 and s=1.5 the centre falls in [-8.5, 8.5] and the collider is 17 wide.
		float s = Random.Range(1.25f, 2);
		GameObject box = (GameObject) Instantiate(tilter);
		Vector3 tupleTempVar0 = box.transform.position;
		tupleTempVar0.y = RuntimeServices.UnboxSingle(y);
		Vector3 pos = box.transform.position = tupleTempVar0;
		float tupleTempVar1 = (max-s)*2;
		Vector3 tupleTempVar2 = ((BoxCollider) box.collider).size;
		tupleTempVar2.x = tupleTempVar1;
		Vector3 size = ((BoxCollider) box.collider).size = tupleTempVar2;
		float tupleTempVar3 = (max-s)*2;
		Vector3 tupleTempVar4 = ((BoxCollider) box.collider).size;
		tupleTempVar4.z = tupleTempVar3;
		Vector3 size_0 = ((BoxCollider) box.collider).size = tupleTempVar4;
		Vector3 ss = new Vector3(Random.Range(-max+s, max-s), RuntimeServices.UnboxSingle(y), Random.Range(-max+s, max-s));
		GameObject t = (GameObject) Instantiate(PitPrefab);
		t.transform.position = ss;
		t.transform.localScale = new Vector3(s, s, 1);
		Debug.Log(ss);
		GameObject a = (GameObject) Instantiate(cube);
		// The four cubes fill the space around the hole, each reaching from a platform edge to one
		// side of it.
		a.transform.position = new Vector3(-max, RuntimeServices.UnboxSingle(y), ss.z+s/2);
		a.transform.localScale = new Vector3(max-a.transform.position.z, 1, Mathf.Abs(-max-ss.x-s/2));
		GameObject b = (GameObject) Instantiate(cube);
		b.transform.position = new Vector3(max, RuntimeServices.UnboxSingle(y), max);
		b.transform.localScale = new Vector3(-(max-ss.z+s/2), 1, -(max-(ss.x+s/2)));
		GameObject c = (GameObject) Instantiate(cube);
		c.transform.position = new Vector3(ss.x-s/2, RuntimeServices.UnboxSingle(y), -max);
		c.transform.localScale = new Vector3(Mathf.Abs(-max-(ss.z-s/2)), 1, max-(ss.x-s/2));
		GameObject d = (GameObject) Instantiate(cube);
		d.transform.position = new Vector3(-max, RuntimeServices.UnboxSingle(y), -max);
		d.transform.localScale = new Vector3(Mathf.Abs(-max-(ss.z+s/2)), 1, Mathf.Abs(-max-(ss.x-s/2)));
		t.transform.parent = box.transform;
		a.transform.parent = box.transform;
		b.transform.parent = box.transform;
		c.transform.parent = box.transform;
		d.transform.parent = box.transform;
	}

	public virtual IEnumerator Next (object playerball)
	{
		// The score uses the multiplier before it is raised, so a third clear in a row adds 1500.
		score = score+(multiplier*500);
		multiplier++;
		tick = 20;
		// Each level sits 15 units below the last. The ball respawns 10 above it.
		pos = pos-15;
		Make(pos);
		Destroy(player.gameObject);
		yield return new WaitForSeconds(2);
		player = ((GameObject) Instantiate(ball, new Vector3(0, pos+10, 0), Quaternion.identity)).transform;
	}

	public virtual void DestroyMe (object me)
	{
		Destroy((UnityEngine.Object) RuntimeServices.Coerce(me, typeof(UnityEngine.Object)));
	}

	public virtual void Update ()
	{
		// Lerp only nears the target, so the snap below is needed for the equality test to pass.
		// Falls are checked only once the view has settled.
		if (transform.position.y != pos+8)
		{
			float y = Mathf.Lerp(transform.position.y, pos+8, Time.deltaTime*2);
			Vector3 tupleTempVar0 = transform.position;
			tupleTempVar0.y = y;
			transform.position = tupleTempVar0;
			if (transform.position.y < pos+8.05f && transform.position.y > pos+7.95f)
			{
				int tupleTempVar1 = pos+8;
				Vector3 tupleTempVar2 = transform.position;
				tupleTempVar2.y = tupleTempVar1;
				transform.position = tupleTempVar2;
			}
		}
		else if ((bool) player && player.position.y < pos-30)
		{
			Destroy(player.gameObject);
			Spawn();
		}
		if (tick > 0)
		{
			tick -= Time.deltaTime;
		}
		else
		{
			multiplier = 1;
			tick = 0;
		}
	}

	public virtual void Spawn ()
	{
		// With no lives left no ball is spawned, and the destroyed player fails the check in
		// Update.
		if (lives > 0)
		{
			player = ((GameObject) Instantiate(ball, new Vector3(0, pos+10, 0), Quaternion.identity)).transform;
			lives--;
			multiplier = 1;
		}
	}
	
	public virtual void OnGUI ()
	{
		GUI.color = Color.black;
		GUI.Label(new Rect(50, 20, 200, 50), RuntimeServices.op_Addition("SCORE ", score), scoreStyle);
		GUI.Label(new Rect(Screen.width-150, 20, 200, 50), RuntimeServices.op_Addition(lives, " LIVES"), scoreStyle);
		if (multiplier > 1)
		{
			// Colour moves from green to red over the last 8 seconds of tick.
			GUI.color = Color.Lerp(Color.green, Color.red, (8-tick)/8);
			GUI.Label(new Rect((Screen.width/2)-50, 20, 100, 100), RuntimeServices.op_Addition(multiplier, "X"), multiplierStyle);
		}
		if (!Inputs.control.activated)
		{
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect((Screen.width/2)-128, (Screen.height/2)-64, 256, 128), codeImage);
			GUI.Label(new Rect((Screen.width/2)-20, (Screen.height/2)+10, 256, 128), Inputs.ConnectionCode(), scoreStyle);
		}
	}
}
