/*
 * Hides the assigned objetAdesact object when OBJECT_A_DESACTIVER is called.
 */
using UnityEngine;

public class Desactivate : MonoBehaviour {

	public GameObject objetAdesact;
	
	public void OBJECT_A_DESACTIVER(){
		objetAdesact.SetActive (false);
	}
}
