using System;

using UnityEngine;
using System.Collections;

/// <summary>
/// Rewrites this object's GUIText one character every letterPause seconds.
/// </summary>
[System.Serializable]
public class TypewriterText : MonoBehaviour
{

	//the amount of pausetime between letters
	public float letterPause;

	//the sound to play when a letter is written
	public AudioClip sound;

	private string word;

	public TypewriterText()
	{
		//the amount of pausetime between letters
		letterPause = 0.2f;
		
	}
	
	public virtual void Start ()
	{
		// Captures the text before it is overwritten. New letters are appended to the string set
		// on the next line, not to an empty one.
		word = guiText.text;
		guiText.text = "ssdfgg gfdsdffggg";
		StartCoroutine( TypeText () );
	}
	
	public virtual IEnumerator  TypeText ()
	{
		foreach (char letter in word)
		{
			guiText.text = guiText.text+letter;
			//Below is the sound code
			if (sound)
			{
				// Needs an AudioSource on this object whenever a sound is assigned.
				audio.PlayOneShot(sound);
			}
			yield return new WaitForSeconds(letterPause);
		}
	}

	public virtual void Main (  )
	{
	}
}
