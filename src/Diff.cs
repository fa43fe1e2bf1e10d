using UnityEngine;
using UnityEngine.UI;

public class Diff : MonoBehaviour {

	public int dif;
	public bool activ;
	public Text nivDiff;
	// 0 = facile
	// 1 = moyen
	// 2 = dificile
	// Use this for initialization

	void Start () {
		// Missing key gives 0, so the game starts on easy.
		dif = PlayerPrefs.GetInt ("dif");
		// The label is only written when activ is set.
		if (activ == true)
						if (dif == 0)
								nivDiff.text = "Difficulté : Facile ";
						else if (dif == 1)
								nivDiff.text = "Difficulté : Normal ";
						else if (dif == 2)
								nivDiff.text = "Difficulté : Kinda ";

	}
	
	// Update is called once per frame
	void Update () {
		// Saved every frame, so a button change persists without an explicit save.
		PlayerPrefs.SetInt("dif", dif);
	}
}
