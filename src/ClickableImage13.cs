/*
 * Clicking this object's collider opens one fixed local JPEG image file.
 */
using UnityEngine;

public class ClickableImage13 : MonoBehaviour {
	/// <summary>
	/// Web player builds open the image through page JavaScript; other platforms use OpenURL.
	/// </summary>
	public void OnMouseDown () {
		// Open a specific URL.
		if(Application.platform==RuntimePlatform.OSXWebPlayer || Application.platform==RuntimePlatform.WindowsWebPlayer) Application.ExternalEval ("window.open('file:///Users/Fenvoria/SI4/si4-ib-13.JPG');");
		else Application.OpenURL ("file:///Users/Fenvoria/SI4/si4-ib-13.JPG");
	}
}
