/*
 * Freezes Z movement of both the enemy and player cars at Start and finds the menu's Duel
 * component, then ACTIV_GAME_CAM lifts every constraint on both and switches the Duel timer on.
 */
using UnityEngine;

public class CameraDecompteDuel : MonoBehaviour {
	private Rigidbody rbEnnemi;
	private Rigidbody rbPlayer;
	private Duel tim;
	// Use this for initialization
	void Start () {
		rbEnnemi = GameObject.FindGameObjectWithTag("Ennemi").GetComponent (typeof(Rigidbody)) as Rigidbody;
		rbEnnemi.constraints = RigidbodyConstraints.FreezePositionZ;
		tim = GameObject.FindGameObjectWithTag("Menu").GetComponent (typeof(Duel)) as Duel;
		rbPlayer = GameObject.FindGameObjectWithTag("Player").GetComponent (typeof(Rigidbody)) as Rigidbody;
		rbPlayer.constraints = RigidbodyConstraints.FreezePositionZ;
	}
	
	public void ACTIV_GAME_CAM () {
		rbEnnemi.constraints = RigidbodyConstraints.None;
		rbPlayer.constraints = RigidbodyConstraints.None;
		tim.timerOn = true;
	}

}
