/*
 * Button for difficulty 0: FACILE writes 0 into the menu's shared Diff, and each frame the image
 * turns green when 0 is selected, grey otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dif_Dificile : MonoBehaviour {

	public Image image;
	public Diff difficulte;

	// Use this for initialization
	void Start () {
		image = GetComponent<Image> ();
		difficulte = GameObject.FindGameObjectWithTag("Menu").GetComponent (typeof(Diff)) as Diff;
	}
	
	public void FACILE () {
		difficulte.dif = 0;
	}
	
	void Update () {
		if ( difficulte.dif == 0 )
			image.color = Color.green;
		else
			image.color = Color.grey;
	}
}
