using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test lays its scene out with the example's scene code and plays it through the stand-in's
/// frame, touch, key and click calls, as a player would. Saved values start empty.
/// </summary>
public abstract class Partie {

	protected Partie () {
		PlayerPrefs.DeleteAll ();
		Scenes.Enregistrer ();
	}

	protected static void Charger (string scene) {
		Scenes.Charger (scene);
	}

	protected static void Attendre (float secondes) {
		Scenes.Attendre (secondes);
	}

	protected static T Script<T> () {
		return Engine.Objects.Select (o => o.GetComponent<T> ()).First (c => c != null);
	}

	protected static GameObject Objet (string nom) {
		return Scenes.Trouver (nom);
	}

	protected static bool Visible (string nom) {
		return Objet (nom).activeSelf;
	}

	protected static void Toucher (string a, string b) {
		Engine.Touch (Objet (a), Objet (b));
	}

	protected static void Quitter (string a, string b) {
		Engine.EndTouch (Objet (a), Objet (b));
	}

	protected static void Echap () {
		Engine.Press (KeyCode.Escape);
		Engine.Step (Scenes.image);
	}

	protected static AudioSource Son (string nom) {
		return Objet (nom).GetComponent<AudioSource> ();
	}
}
