/*
 * Hides the assigned fading overlay object when DESACT_FADING is called.
 */
using UnityEngine;

public class Fading : MonoBehaviour {
	public GameObject fading;
	
	public void DESACT_FADING(){
		fading.SetActive (false);
	}
}
