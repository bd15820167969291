/*
 * Draws labelText in an automatic-layout label that stays blank until any collider entering the
 * trigger sets a fixed string.
 */
using System;
[System.Serializable]
public class LabelTextDisplay : UnityEngine.MonoBehaviour
{
	public System.String labelText = "";

	public virtual void OnGUI()
	{
		UnityEngine.GUILayout.Label(labelText);
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		labelText = "mqlsdkfqlkfj";
	}
}
