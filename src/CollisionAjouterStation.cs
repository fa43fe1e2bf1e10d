/*
 * Refuels the shared Timer while a PrendreTemps collider stays in the trigger, with a sound that
 * starts on entry and stops on exit or once the timer reaches 60.
 */
using UnityEngine;

public class CollisionAjouterStation : MonoBehaviour {
	public Timer carburant;
	public AudioClip Bruitage;
	public GameObject ReservoirXXL;

	// Use this for initialization
	void Start () {

	}
	/// <summary>
	/// Adds 0.1 per physics step, so the gain per second follows the fixed time step, e.g. 5 at 50
	/// steps.
	/// </summary>
	void OnTriggerStay (Collider collider){
		if (collider.tag == "PrendreTemps")
			carburant.timer += 0.1f;
	}
	
	void OnTriggerEnter (Collider collider){
		if (collider.tag == "PrendreTemps") {
						GetComponent<AudioSource>().clip = Bruitage;
						GetComponent<AudioSource>().Play ();
				}
	}
	
	void OnTriggerExit (Collider collider){
		if (collider.tag == "PrendreTemps") {
			GetComponent<AudioSource>().clip = Bruitage;
			GetComponent<AudioSource>().Stop ();
		}
	}
	
	void Update() {
		if (carburant.timer >= 60) {
			GetComponent<AudioSource>().clip = Bruitage;
			GetComponent<AudioSource>().Stop ();
		}

	}
}
