/*
 * Clicking this object's collider opens one fixed local JPEG image file.
 */
using UnityEngine;

public class ClickableImage12 : MonoBehaviour {
	/// <summary>
	/// Unity calls this on mouse press over the collider, branching on web player platforms.
	/// </summary>
	public void OnMouseDown () {
		// Open a specific URL.
		if(Application.platform==RuntimePlatform.OSXWebPlayer || Application.platform==RuntimePlatform.WindowsWebPlayer) Application.ExternalEval ("window.open('file:///Users/Fenvoria/SI4/si4-ib-12.JPG');");
		else Application.OpenURL ("file:///Users/Fenvoria/SI4/si4-ib-12.JPG");
	}
}
