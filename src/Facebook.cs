/*
 * Opens a fixed web page in the browser through Application.OpenURL.
 */
using UnityEngine;

public class Facebook : MonoBehaviour {
	
	public void FACEBOOK(){
		Application.OpenURL ("https://www.facebook.com/examplegamepage/?ref=hl");
	}

}
