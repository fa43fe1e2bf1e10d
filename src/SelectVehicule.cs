using UnityEngine;

public class SelectVehicule : MonoBehaviour {
	public int lotV;

	// Use this for initialization
	void Start () {
		// ActivationVehiculPoint.RETOURMENUDEMARRER saves the kept lot under this key.
		lotV = PlayerPrefs.GetInt ("num.lotV");
	}
}
