/*
 * Changes the shared Timer value when the car enters tagged triggers. Coins add ajouScore and are
 * destroyed, Crash objects take 25 off and show a label for one second, and Ngui plays an
 * eight-second camera cinematic. OnTriggerEnter is a coroutine, so its waits run across frames
 * instead of stalling the game.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Carburant : MonoBehaviour {

	public Timer carTimer;
	public Timer carTimerOn;
	public float ajouScore = 15;
	public ScoreBlason blason;
	public Text Objectif;
	public GameObject cameraNguiObject;
	public GameObject bonusNguiText;
	public Camera cameraCinematik;
	public Camera cameraPlay;
	public GameObject porteNgui;
	public AudioClip bruitageCrah;
	
	public GameObject moin25;
	public AudioClip[] bruitageCrash;
	public AudioClip bruitageCoins;

	// Use this for initialization
	void Start () {
		carTimer = GameObject.FindGameObjectWithTag("timer").GetComponent (typeof(Timer)) as Timer;
		// Both fields look up the same tagged object, so carTimer and carTimerOn end up as the
		// same Timer.
		carTimerOn = GameObject.FindGameObjectWithTag("timer").GetComponent (typeof(Timer)) as Timer;
		blason = GameObject.FindGameObjectWithTag("blason").GetComponent (typeof(ScoreBlason)) as ScoreBlason;
	}
	
	IEnumerator OnTriggerEnter(Collider other) {
		
		if (other.tag == "Coins") {
			carTimer.timer += ajouScore;
			GetComponent<AudioSource>().clip = bruitageCoins;
			GetComponent<AudioSource>().Play ();
			Destroy(other.gameObject);
				}
		
		if (other.tag == "Crash") {
			carTimer.timer -= 25;
			GetComponent<AudioSource>().clip = bruitageCrash[Random.Range(0,bruitageCrash.Length)];
			GetComponent<AudioSource>().Play ();
			moin25.SetActive(true);
			yield return new WaitForSeconds(1);
			moin25.SetActive(false);
		}
		
		if (other.tag == "Ngui") {
			
			Destroy(other.gameObject);
			cameraCinematik.enabled = true;
			cameraPlay.enabled = false;
			cameraCinematik.GetComponent<Animation>().Play("AnimaCamNgui");
			porteNgui.GetComponent<Animation>().Play("AnimPG3");
			bonusNguiText.SetActive(true);
			// The toggle pauses a running timer; after the wait it is forced back on, whatever its
			// state was before.
			carTimerOn.timerOn = !carTimerOn.timerOn;
			bonusNguiText.SetActive(true);
			yield return new WaitForSeconds(8);
			carTimerOn.timerOn = true;
			cameraCinematik.enabled = false;
			cameraPlay.enabled = true;
			bonusNguiText.SetActive(false);
		}
	}
}
