/*
 * Button for difficulty 2: KINDA writes 2 into the menu's shared Diff, and each frame the image
 * turns red when 2 is selected, grey otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dif_Kinda : MonoBehaviour {

	public Image image;
	public Diff difficulte;

	// Use this for initialization
	void Start () {
		image = GetComponent<Image> ();
		difficulte = GameObject.FindGameObjectWithTag("Menu").GetComponent (typeof(Diff)) as Diff;
	}
	
	public void KINDA () {
		difficulte.dif = 2;
	}
	
	void Update () {
		if ( difficulte.dif == 2 )
			image.color = Color.red;
		else
			image.color = Color.grey;
	}
}
