using UnityEngine;
using System.Collections;

public class CollisionAjouter : MonoBehaviour {
	public AudioClip Bruitage;
	public Timer carburant;
	public GameObject plus25;

	// Use this for initialization
	void Start () {

	}
	
	/// <summary>
	/// Each entry by a "PrendreTemps" collider adds 10 seconds, so re-entering adds it again.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider collider) {
		if (collider.tag == "PrendreTemps") {
			carburant.timer += 10;
			plus25.SetActive(true);
			GetComponent<AudioSource>().clip = Bruitage;
			GetComponent<AudioSource>().Play ();
			// The label shows for the wait; the time is already added.
			yield return new WaitForSeconds (0.5f);
			plus25.SetActive(false);
		}
	}
}
