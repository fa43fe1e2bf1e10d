/*
 * Button for difficulty 1: NORMAL writes 1 into the menu's shared Diff, and each frame the image
 * turns white when 1 is selected, grey otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dif_Normal : MonoBehaviour {

	public Image image;
	public Diff difficulte;
	
	// Use this for initialization
	void Start () {
		image = GetComponent<Image> ();
		difficulte = GameObject.FindGameObjectWithTag("Menu").GetComponent (typeof(Diff)) as Diff;
	}
	
	public void NORMAL () {
		difficulte.dif = 1;
	}
	
	void Update () {
	if ( difficulte.dif == 1 )
			image.color = Color.white;
		else
			image.color = Color.grey;
	}
}
