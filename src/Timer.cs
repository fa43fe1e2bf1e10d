using UnityEngine;

public class Timer : MonoBehaviour {
	public float timer;
	public bool timerOn;

	// Update is called once per frame
	void Update () {
		if (timerOn)
			timer -= Time.deltaTime;
		// The scripts test timer != 0, so a clock that ran out or took a penalty below 0 reads
		// exactly 0.
		if (timer < 0)
			timer = 0;
	}
}
