using UnityEngine;

public class PointTotalCumule : MonoBehaviour {
	public int pointTotalCumule;

	// Use this for initialization
	void Start () {
		pointTotalCumule = PlayerPrefs.GetInt ("pointTotalCumule");
	}
}
