/*
 * Runs a ball game on a descending stack of platforms that each have a randomly placed hole. Start
 * sets gravity, builds the first level at height 0 and spawns a ball. Next awards points, builds a
 * level 15 units lower and respawns the ball there after two seconds. Update eases this object's
 * height toward 8 above the current level and respawns the ball if it falls 30 below it. The
 * shared fields pos, player, score, lives, multiplier and tick link these steps, and OnGUI draws
 * them.
 */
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
		// This is twice the usual 9.81 downward gravity, so balls fall faster.
		Physics.gravity = new Vector3(0, -19.62f, 0);
		Make(0);
		Spawn();
	}
	
	public virtual void Make (object y)
	{
		// Hole size. Its centre is kept within ±(max-size) so the hole never crosses the platform
		// edge. With max=10 and size=1.5 the centre falls in [-8.5, 8.5] and the collider is 17 wide.
		float size = Random.Range(1.25f, 2);
		GameObject tilt = (GameObject) Instantiate(tilter);
		Vector3 tiltPosition = tilt.transform.position;
		// The height arrives boxed as an object, so every use unboxes it to a float.
		tiltPosition.y = RuntimeServices.UnboxSingle(y);
		tilt.transform.position = tiltPosition;
		BoxCollider box = (BoxCollider) tilt.collider;
		Vector3 boxSize = box.size;
		boxSize.x = (max-size)*2;
		boxSize.z = (max-size)*2;
		box.size = boxSize;
		Vector3 pitPos = new Vector3(Random.Range(-max+size, max-size), RuntimeServices.UnboxSingle(y), Random.Range(-max+size, max-size));
		GameObject hole = (GameObject) Instantiate(PitPrefab);
		hole.transform.position = pitPos;
		hole.transform.localScale = new Vector3(size, size, 1);
		Debug.Log(pitPos);
		GameObject down = (GameObject) Instantiate(cube);
		// The four cubes are placed from platform corners and sized from the hole's edges at
		// pitPos ± size/2; up uses negative scales so it extends back from the (max, max) corner.
		down.transform.position = new Vector3(-max, RuntimeServices.UnboxSingle(y), pitPos.z+size/2);
		down.transform.localScale = new Vector3(max-down.transform.position.z, 1, Mathf.Abs(-max-pitPos.x-size/2));
		GameObject up = (GameObject) Instantiate(cube);
		up.transform.position = new Vector3(max, RuntimeServices.UnboxSingle(y), max);
		up.transform.localScale = new Vector3(-(max-pitPos.z+size/2), 1, -(max-(pitPos.x+size/2)));
		GameObject side1 = (GameObject) Instantiate(cube);
		side1.transform.position = new Vector3(pitPos.x-size/2, RuntimeServices.UnboxSingle(y), -max);
		side1.transform.localScale = new Vector3(Mathf.Abs(-max-(pitPos.z-size/2)), 1, max-(pitPos.x-size/2));
		GameObject side2 = (GameObject) Instantiate(cube);
		side2.transform.position = new Vector3(-max, RuntimeServices.UnboxSingle(y), -max);
		side2.transform.localScale = new Vector3(Mathf.Abs(-max-(pitPos.z+size/2)), 1, Mathf.Abs(-max-(pitPos.x-size/2)));
		// Parenting to the tilter makes the hole and cubes move with it.
		hole.transform.parent = tilt.transform;
		down.transform.parent = tilt.transform;
		up.transform.parent = tilt.transform;
		side1.transform.parent = tilt.transform;
		side2.transform.parent = tilt.transform;
	}

	public virtual IEnumerator Next (object playerball)
	{
		// The bonus grows with each level cleared before tick runs out: the first gives 500, a
		// second within 20 seconds gives 1000.
		score = score+(multiplier*500);
		multiplier++;
		tick = 20;
		// Levels sit at 0, -15, -30 and so on.
		pos = pos-15;
		Make(pos);
		Destroy(player.gameObject);
		// The new ball appears 10 above the new level after this pause.
		yield return new WaitForSeconds(2);
		player = ((GameObject) Instantiate(ball, new Vector3(0, pos+10, 0), Quaternion.identity)).transform;
	}

	public virtual void DestroyMe (object me)
	{
		Destroy((UnityEngine.Object) me);
	}

	public virtual void Update ()
	{
		if (transform.position.y != pos+8)
		{
			Vector3 position = transform.position;
			position.y = Mathf.Lerp(transform.position.y, pos+8, Time.deltaTime*2);
			transform.position = position;
			// Lerp only nears the target, so values within 0.05 snap to it; the fall check below
			// runs only once this equality holds.
			if (transform.position.y < pos+8.05f && transform.position.y > pos+7.95f)
			{
				position = transform.position;
				position.y = pos+8;
				transform.position = position;
			}
		}
		else if (player && player.position.y < pos-30)
		{
			Destroy(player.gameObject);
			Spawn();
		}
		// When tick reaches 0 the bonus drops back to 1.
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
		// Each spawn, including the first from Start, uses a life, so three balls are given in
		// all.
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
		GUI.Label(new Rect(50, 20, 200, 50), "SCORE "+score, scoreStyle);
		GUI.Label(new Rect(Screen.width-150, 20, 200, 50), lives+" LIVES", scoreStyle);
		if (multiplier > 1)
		{
			// The colour moves from green to red as tick falls from 8 to 0; above 8 the negative t
			// is clamped, which keeps it green.
			GUI.color = Color.Lerp(Color.green, Color.red, (8-tick)/8);
			GUI.Label(new Rect((Screen.width/2)-50, 20, 100, 100), multiplier+"X", multiplierStyle);
		}
		if (!Inputs.control.activated)
		{
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect((Screen.width/2)-128, (Screen.height/2)-64, 256, 128), codeImage);
			GUI.Label(new Rect((Screen.width/2)-20, (Screen.height/2)+10, 256, 128), Inputs.ConnectionCode(), scoreStyle);
		}
	}
}
