/*
 * Freezes the player's Z position from Start until ACTIV_GAME_CAM lifts every constraint and
 * switches on the menu's Timer, so play stays held until that call.
 */
using UnityEngine;

public class CameraDecompte : MonoBehaviour {
	private Rigidbody rbEnnemi;
	private Rigidbody rbPlayer;
	private Timer tim;
	
	// Use this for initialization
	void Start () {
		rbPlayer = GameObject.FindGameObjectWithTag("Player").GetComponent (typeof(Rigidbody)) as Rigidbody;
		rbPlayer.constraints = RigidbodyConstraints.FreezePositionZ;
		tim = GameObject.FindGameObjectWithTag("Menu").GetComponent (typeof(Timer)) as Timer;
	}
	
	public void ACTIV_GAME_CAM () {
		rbPlayer.constraints = RigidbodyConstraints.None;
		tim.timerOn = true;
	}
}
