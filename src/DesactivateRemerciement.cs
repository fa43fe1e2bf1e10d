/*
 * Closes the thanks panel by hiding it and the second back button, and shows the bottom menu
 * again.
 */
using UnityEngine;

public class DesactivateRemerciement : MonoBehaviour {

	public GameObject remerciemnt;
	public GameObject menuBas;
	public GameObject bouttonRetour2;
	
	public void DESACTIVATEMERCI(){
		remerciemnt.SetActive (false);
		menuBas.SetActive (true);
		bouttonRetour2.SetActive (false);
	}

}
