/*
 * Disables its own BoxCollider when a PrendreTemps collider enters while activ is true; with activ
 * false, any entry re-enables it.
 */
using UnityEngine;

public class DesactivateSpawn : MonoBehaviour {
	public bool activ;
	public BoxCollider box;

	// Use this for initialization
	void Start () {
		box = GetComponent ("BoxCollider") as BoxCollider;
		activ = true;
	}
	void OnTriggerEnter(Collider other) {
		if (other.tag == "PrendreTemps" && activ == true)
						box.enabled = false;
				else if (activ == false)
						box.enabled = true;
	}
}
