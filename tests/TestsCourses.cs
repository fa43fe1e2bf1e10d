/*
 * Each test calls Charger with a scene name, then drives that scene through the inherited helpers.
 * It checks timer values, camera and rigidbody states, audio playback, PlayerPrefs keys and
 * Time.timeScale. PlayerPrefs values written before Charger act as setup, as with dif in LeDuel.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TestsCourses : Partie {

	[Fact]
	public void PrendreTempsStationEtSpawn () {
		Charger ("carburant");
		var horloge = Script<Timer> ();
		float avant = horloge.timer;
		Toucher ("PrendreTemps", "Bonus");
		// The third argument is a decimal precision, so the clock must read exactly 10 more once
		// rounded to three places.
		Assert.Equal (avant + 10, horloge.timer, 3);
		Assert.True (Visible ("Plus10"));

		avant = horloge.timer;
		Toucher ("PrendreTemps", "Station");
		Assert.True (Son ("Station").isPlaying);
		Attendre (1);
		// 50 steps of 0.1, less the second that the clock counted down.
		Assert.Equal (avant + 4, horloge.timer, 2);
		Quitter ("PrendreTemps", "Station");
		Assert.False (Son ("Station").isPlaying);
		// With 59.9 on the clock, the station sound must be silent 0.1 s after a new contact.
		horloge.timer = 59.9f;
		Toucher ("PrendreTemps", "Station");
		Attendre (0.1f);
		Assert.False (Son ("Station").isPlaying);

		Toucher ("PrendreTemps", "SpawnBox");
		// A SpawnBox contact switches off that box's collider, while the object itself stays in
		// the scene.
		Assert.False (Objet ("SpawnBox").GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void CarburantPiecesCrashEtNgui () {
		Charger ("carburant");
		var horloge = Script<Timer> ();
		float avant = horloge.timer;
		Toucher ("Player", "Coins");
		Assert.Equal (avant + 15, horloge.timer, 3);
		Assert.Null (Objet ("Coins"));
		Toucher ("Player", "Crash");
		// Coins adds 15 and removes the coin object, and Crash then takes 25. From a start of 100
		// the clock goes to 115 and then 90, which is avant - 10.
		Assert.Equal (avant - 10, horloge.timer, 3);
		Assert.True (Visible ("Moins25"));
		// Moins25 must be hidden again after one second.
		Attendre (1);
		Assert.False (Visible ("Moins25"));

		Toucher ("Player", "Ngui");
		var cinematique = Objet ("CameraCinematik");
		Assert.True (cinematique.GetComponent<Camera> ().enabled);
		Assert.False (Objet ("CameraPlay").GetComponent<Camera> ().enabled);
		// The camera move and the door animation both start on the Ngui contact, and the clock
		// stops.
		Assert.True (cinematique.GetComponent<Animation> ().IsPlaying ("AnimaCamNgui"));
		Assert.True (Objet ("PorteNgui").GetComponent<Animation> ().IsPlaying ("AnimPG3"));
		Assert.False (horloge.timerOn);
		// The cutscene ends between 7.9 and 8 s. At 7.9 the play camera is still off, and at 8.0
		// the timer runs again and the cameras have swapped back.
		Attendre (7.9f);
		Assert.False (Objet ("CameraPlay").GetComponent<Camera> ().enabled);
		Attendre (0.1f);
		Assert.True (horloge.timerOn);
		Assert.True (Objet ("CameraPlay").GetComponent<Camera> ().enabled);
		Assert.False (cinematique.GetComponent<Camera> ().enabled);
		Assert.False (Visible ("BonusNgui"));
	}

	[Fact]
	public void CourseAuxTours () {
		Charger ("course");
		var arrivee = Script<Arrivee> ();
		// With no dif stored, two laps are needed to win.
		Assert.Equal (2, arrivee.nbreTourPrGagner);
		// After 4 s the chrono is still 0, so it only starts then. One more second shows " 1.00",
		// with a leading space and two decimals.
		Attendre (4);
		Assert.Equal (0, arrivee.timer);
		Attendre (1);
		Assert.Equal (" 1.00", Objet ("TexteChrono").GetComponent<Text> ().text);

		// The finish gate counts nothing before the start gate.
		Toucher ("Player", "Arrivee");
		Assert.Equal (0, arrivee.nbreTour);
		// Each lap passes Depart, waits 1 s, then passes Arrivee, so tIntermediaire records 1 s.
		for (int tour = 1; tour <= 2; tour++) {
			Toucher ("Player", "Depart");
			Attendre (1);
			Toucher ("Player", "Arrivee");
		}
		Assert.Equal (2, arrivee.nbreTour);
		Assert.Equal (1, arrivee.tIntermediaire, 2);
		// Winning on the second lap writes niv 3 and shows both win panels.
		Assert.Equal (3, PlayerPrefs.GetInt ("niv"));
		Assert.True (Visible ("MissionAccompli") && Visible ("VousAvezGagne"));

		// Laps past the winning one unlock nothing again.
		PlayerPrefs.DeleteAll ();
		Toucher ("Player", "Depart");
		Toucher ("Player", "Arrivee");
		Assert.Equal (3, arrivee.nbreTour);
		Assert.Equal (0, PlayerPrefs.GetInt ("niv"));
	}

	[Fact]
	public void LeDuel () {
		// Difficulty 2 is stored before Charger so the duel starts with 3 rounds and a score of
		// 160.
		PlayerPrefs.SetInt ("dif", 2);
		Charger ("duel");
		var duel = Script<Duel> ();
		Assert.Equal (3, duel.nbrTour);
		Assert.Equal (160, duel.currentScore);
		var joueur = Objet ("Player").GetComponent<Rigidbody> ();
		var ennemi = Objet ("Ennemi").GetComponent<Rigidbody> ();
		// Both cars stay frozen on Z until ACTIV_GAME_CAM, which clears every constraint and
		// starts the duel timer.
		Assert.Equal (RigidbodyConstraints.FreezePositionZ, joueur.constraints);
		Assert.Equal (RigidbodyConstraints.FreezePositionZ, ennemi.constraints);
		Script<CameraDecompteDuel> ().ACTIV_GAME_CAM ();
		Assert.Equal (RigidbodyConstraints.None, joueur.constraints);
		Assert.Equal (RigidbodyConstraints.None, ennemi.constraints);
		Assert.True (duel.timerOn);
	}

	[Fact]
	public void PauseEnJeu () {
		Charger ("course");
		var pause = Script<PauseGameOnPlay> ();
		Son ("Player").Play ();
		pause.PAUSE ();
		Assert.True (Visible ("CanvasPause"));
		// PAUSE sets timeScale to 0 and stops the player's audio, so five seconds of Attendre
		// leave the race chrono unchanged.
		Assert.Equal (0, Time.timeScale);
		Assert.False (Son ("Player").isPlaying);
		float chrono = Script<Arrivee> ().timer;
		Attendre (5);
		Assert.Equal (chrono, Script<Arrivee> ().timer);
		// Echap while paused closes the panel, restores timeScale 1 and resumes the audio that
		// PAUSE stopped.
		Echap ();
		Assert.False (Visible ("CanvasPause"));
		Assert.Equal (1, Time.timeScale);
		Assert.True (Son ("Player").isPlaying);
		Echap ();
		// Whatever state the second Echap leaves, REPRENDRE must end with timeScale at 1.
		pause.REPRENDRE ();
		Assert.Equal (1, Time.timeScale);

		var joueur = Objet ("Player");
		// RECOMMENCER reloads the scene, so Player is a new instance and the active scene has
		// build index 3.
		pause.RECOMMENCER ();
		Assert.NotSame (joueur, Objet ("Player"));
		Assert.Equal (3, UnityEngine.SceneManagement.SceneManager.GetActiveScene ().buildIndex);
		pause.QUITTER_LE_JEU ();
		Assert.True (Application.quitAsked);

		// The duel and mission scenes use their own pause scripts with the same timeScale
		// behaviour, and PauseAudio stops the player's sound on its own.
		Charger ("duel");
		Script<PauseDuel> ().PAUSE ();
		Assert.Equal (0, Time.timeScale);
		Echap ();
		Assert.Equal (1, Time.timeScale);

		Charger ("mission");
		Script<PauseGameMission> ().PAUSE ();
		Assert.Equal (0, Time.timeScale);
		Echap ();
		Assert.False (Visible ("CanvasPause"));
		Son ("Player").Play ();
		Script<PauseAudio> ().PAUSE_AUDIO ();
		Assert.False (Son ("Player").isPlaying);
	}
}
