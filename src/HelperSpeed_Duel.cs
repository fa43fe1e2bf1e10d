/*
 * Adjusts a duel AI car while it is inside tagged triggers: Spawn lowers m_CautiousSpeedFactor by
 * 0.5 until exit, and PlayerAdd sets the rb mass to 6000, reset to 1600 on exit.
 */
using UnityEngine;

public class HelperSpeed_Duel : MonoBehaviour {
	
	public Rigidbody rb;
	public UnityStandardAssets.Vehicles.Car.CarAIControl helpSpeed;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter ( Collider other ){
		
		
		if (other.tag == "Spawn")
			helpSpeed.m_CautiousSpeedFactor -= 0.5f;
		if (other.tag == "PlayerAdd")
			rb.mass = 6000;
		
	}
	
	void OnTriggerExit ( Collider other ){
		if (other.tag == "Spawn")
			helpSpeed.m_CautiousSpeedFactor += 0.5f;
		if (other.tag == "PlayerAdd")
			rb.mass = 1600;
		
	}
}
