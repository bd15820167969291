/*
 * Clicking this object's collider opens one fixed local JPEG image file.
 */
using UnityEngine;

public class ClickableImage14 : MonoBehaviour {
	/// <summary>
	/// Both branches target the same file URL; only the opening mechanism differs per platform.
	/// </summary>
	public void OnMouseDown () {
		// Open a specific URL.
		if(Application.platform==RuntimePlatform.OSXWebPlayer || Application.platform==RuntimePlatform.WindowsWebPlayer) Application.ExternalEval ("window.open('file:///Users/Fenvoria/SI4/si4-ib-14.JPG');");
		else Application.OpenURL ("file:///Users/Fenvoria/SI4/si4-ib-14.JPG");
	}
}
