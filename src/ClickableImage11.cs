/*
 * Clicking this object's collider opens one fixed local JPEG image file.
 */
using UnityEngine;

public class ClickableImage11 : MonoBehaviour {
	/// <summary>
	/// Web player builds run window.open in the hosting page; others hand the URL to OpenURL.
	/// </summary>
	public void OnMouseDown () {
		// Open a specific URL.
		if(Application.platform==RuntimePlatform.OSXWebPlayer || Application.platform==RuntimePlatform.WindowsWebPlayer) Application.ExternalEval ("window.open('file:///Users/Fenvoria/SI4/si4-ib-11.JPG');");
		else Application.OpenURL ("file:///Users/Fenvoria/SI4/si4-ib-11.JPG");
	}
}
