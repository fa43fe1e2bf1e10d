/*
 * Runs a tutorial by showing one textObject_Intro entry at a time and setting the Animator bools
 * introG1 to introG4 so only the current stage's flag stays true. Each call hides the text the
 * previous step showed, so the steps chain as INTRO, INTROG1, TERXTG1, INTROG2, INTROG9,
 * CAMDEMARRER.
 */
using UnityEngine;

public class Didacticiel : MonoBehaviour {


	public int didact;
	public GameObject[] textObject_Intro;
	public GameObject fading;
	private int avance;
	private Animator anim;


	// Use this for initialization
	void Start () {
		// Forces normal game speed when the scene starts, whatever time scale was left set before.
		Time.timeScale = 1;
		anim = GetComponent ("Animator") as Animator;
	}

	
	public void INTRO(){
		textObject_Intro [0].SetActive (true);
	}
	public void INTROG1(){
		anim.SetBool("introG1", true);
		textObject_Intro [1].SetActive (true);
		textObject_Intro [0].SetActive (false);
	}
	public void INTROG2(){
		anim.SetBool("introG1", false);
		anim.SetBool("introG2", true);
		textObject_Intro [3].SetActive (true);
		textObject_Intro [2].SetActive (false);
	}
	public void INTROG9(){
		anim.SetBool("introG1", false);
		anim.SetBool("introG2", false);
		anim.SetBool("introG3", true);
		textObject_Intro [4].SetActive (true);
		textObject_Intro [3].SetActive (false);
	}
	public void TERXTG1(){
		textObject_Intro [2].SetActive (true);
		textObject_Intro [1].SetActive (false);

	}
	public void CAMDEMARRER(){
		anim.SetBool("introG1", false);
		anim.SetBool("introG2", false);
		anim.SetBool("introG3", false);
		anim.SetBool("introG4", true);
	}
	public void ACTIV_FADING(){
		fading.SetActive (true);
	}
	
}
