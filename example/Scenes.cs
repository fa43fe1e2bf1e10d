// The host's part of the game: lays each scene out in code, as the Unity editor holds it, with every
// field that the scripts read wired in. Art is not drawn: a panel is a named GameObject.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public static class Scenes {

	/// <summary>
	/// The position of each name is its build index: Enregistrer registers scene i under noms[i]
	/// and Charger turns a name back into that index with Array.IndexOf, so "carburant" is 2 and
	/// lays out SceneCarburant.
	/// </summary>
	public static readonly string[] noms = { "menu", "mission", "carburant", "course", "duel" };
	// Seconds of one frame.
	public const float image = 0.02f;

	public static void Enregistrer () {
		// Must keep the length and order of noms, as the two arrays are paired by position.
		Action[] scenes = { SceneMenu, SceneMission, SceneCarburant, SceneCourse, SceneDuel };
		for (int i = 0; i < scenes.Length; i++)
			SceneManager.Register (i, noms [i], scenes [i]);
	}

	/// <summary>
	/// Lays the scene out and runs its first frame, so Start and a first Update run.
	/// </summary>
	public static bool Charger (string nom) {
		// A name not in noms, or null, gives -1, and the active scene is left as it was.
		int index = Array.IndexOf (noms, nom);
		if (index < 0)
			return false;
		// LoadScene removes the old scene's objects and runs the layout with tracing off. The Step
		// then calls Start on the new scripts in the order they were added, then Update, so the
		// order of AddComponent calls in a layout is the order in which scripts start.
		SceneManager.LoadScene (index);
		Engine.Step (image);
		return true;
	}

	/// <summary>
	/// Runs frames of one image each for that many seconds.
	/// </summary>
	public static void Attendre (float secondes) {
		// The count is rounded half to even, as Math.Round does: 1 second gives 50 frames, 0.01
		// gives 0.5 and so no frame, and a negative count gives none. Each frame's time is scaled
		// by Time.timeScale, so while it is 0 frames still run but game time and Timer do not
		// advance.
		for (int i = 0; i < Math.Round (secondes / image); i++)
			Engine.Step (image);
	}

	/// <summary>
	/// Searches every object of the active scene, hidden ones too, by exact name; the first one
	/// made wins, and an unknown name gives null.
	/// </summary>
	public static GameObject Trouver (string nom) {
		return Engine.Objects.FirstOrDefault (o => o.name == nom);
	}

	static void SceneMenu () {
		var menu = Objet ("Menu", "Menu");
		menu.AddComponent<AudioSource> ();
		var start = menu.AddComponent<MenuStart> ();
		var vehicules = menu.AddComponent<ActivationVehiculPoint> ();
		start.anim = menu.AddComponent<Animator> ();
		menu.AddComponent<PointTotalCumule> ();
		Difficulte (menu, false);
		Objet ("Vehicule", "Vehicule").AddComponent<SelectVehicule> ();
		// camera is the AudioSource, not its GameObject; its clip is set below to the same clip as
		// musicprincipal.
		var camera = Objet ("MainCamera", "MainCamera").AddComponent<AudioSource> ();

		// Objects made with actif false start hidden; as the layout runs with tracing off, none of
		// this prints.
		start.reglage = Objet ("Reglage", actif: false);
		start.niveaux = Objet ("Niveaux");
		start.menuBas = Objet ("MenuBas");
		start.selectCar = Objet ("SelectCar", actif: false);
		start.boutonReglage = Objet ("BoutonReglage");
		start.boutonRetour = Objet ("BoutonRetour");
		start.boutonRetour2 = Objet ("BoutonRetour2", actif: false);
		start.carractCar = Objet ("CarractCar", actif: false);
		start.remerciement = Objet ("Remerciement", actif: false);
		start.canvasPause = Objet ("CanvasPause", actif: false);
		start.transit = Son ("Transit");
		start.clik = Son ("Clik");
		start.clik2 = Son ("Clik2");
		start.musicprincipal = camera.clip = Son ("MusiquePrincipale");
		start.musicSelectCar = Son ("MusiqueSelectCar");
		// Only the first lot starts shown.
		vehicules.vehiculActive = new [] { Objet ("Lot0"), Objet ("Lot1", actif: false), Objet ("Lot2", actif: false), Objet ("Lot3", actif: false) };
		vehicules.cadena = Objet ("Cadena", actif: false);

		BoutonDifficulte<Dif_Dificile> ("BoutonFacile");
		BoutonDifficulte<Dif_Normal> ("BoutonNormal");
		BoutonDifficulte<Dif_Kinda> ("BoutonKinda");

		var commande = Objet ("Commandes").AddComponent<ActiveCommande> ();
		commande.buttBut = Bouton ("BoutonTactile", true);
		commande.buttGyro = Bouton ("BoutonGyro", true);
		commande.tactGroup = Objet ("CommandeTactile");
		commande.gyroGroup = Objet ("CommandeGyro");

		BoutonsNiveaux ();
		var merci = Objet ("FermerRemerciement").AddComponent<DesactivateRemerciement> ();
		// These are the same objects as MenuStart's fields, not copies.
		merci.remerciemnt = start.remerciement;
		merci.menuBas = start.menuBas;
		merci.bouttonRetour2 = start.boutonRetour2;
		Objet ("FermerReglage").AddComponent<Desactivate> ().objetAdesact = start.reglage;
		Objet ("Facebook").AddComponent<Facebook> ();
	}

	static void SceneMission () {
		var menu = Objet ("Menu", "Menu");
		var horloge = menu.AddComponent<Timer> ();
		// timerOn stays false, so Timer.Update keeps 300 until something sets it.
		horloge.timer = 300;
		Difficulte (menu, true);
		Joueur ();

		var partie = Touchable ("PlayerAdd", "PlayerAdd");
		partie.AddComponent<AudioSource> ();
		var blasons = partie.AddComponent<Blasons> ();
		// Range(1, 9) yields nine values, so G1 to G9, each with a BoxCollider; Sons("Ok", 9)
		// below gives nine clips, Ok1 to Ok9.
		blasons.blasons = Enumerable.Range (1, 9).Select (i => Touchable ("G" + i)).ToArray ();
		blasons.blasonsMsg = Objet ("BlasonsMsg", actif: false);
		blasons.blasonsMsgOk = Objet ("BlasonsMsgOk", actif: false);
		blasons.missionAccompli = Objet ("MissionAccompli", actif: false);
		blasons.gameOver = Objet ("GameOver", actif: false);
		blasons.vsAvezGagner = Objet ("VousAvezGagne", actif: false);
		blasons.textB = Texte ("TexteCompteur");
		blasons.textMsg = Texte ("TexteMsg");
		blasons.textMsgOk = Texte ("TexteMsgOk");
		blasons.sonActivMsg = Son ("ActivMsg");
		blasons.clicActivMsg = Son ("ClicActivMsg");
		blasons.sonOk = Sons ("Ok", 9);
		blasons.sonNo = Son ("No");
		blasons.act = BoutonsNiveaux ();
		blasons.nzeng = true;

		var ajout = partie.AddComponent<AdderTimer> ();
		ajout.addTimer = Objet ("Plus35", actif: false);
		ajout.soustTimer = Objet ("Moins60", actif: false);
		ajout.crash = Sons ("Crash", 2);
		ajout.add = Son ("Ajout");
		Touchable ("TimerAdd", "TimerAdd");

		var ennemi = Ennemi ();
		var aide = ennemi.AddComponent<HelperSpeed> ();
		// The Rigidbody that Ennemi added, with mass 1600.
		aide.rb = ennemi.GetComponent<Rigidbody> ();
		aide.helpSpeed = ennemi.AddComponent<CarAIControlEnnemi> ();
		aide.helpSpeed.m_CautiousSpeedFactor = 1;
		Touchable ("Spawn", "Spawn");

		Objet ("CameraDecompte").AddComponent<CameraDecompte> ();
		var pause = Objet ("Pause").AddComponent<PauseGameMission> ();
		pause.CanvasPause = Objet ("CanvasPause", actif: false);
		pause.pauseSon = Son ("Pause");
		Objet ("PauseAudio").AddComponent<PauseAudio> ();
		Objet ("ActivNzeng").AddComponent<ActivNzeng> ();
		var suite = Objet ("MissionSuivante").AddComponent<MissionSuivante> ();
		suite.niveaux = Objet ("Niveaux", actif: false);
		// The same object as blasons.missionAccompli.
		suite.missions = blasons.missionAccompli;

		var didact = Objet ("Didacticiel");
		didact.AddComponent<Animator> ();
		var didacticiel = didact.AddComponent<Didacticiel> ();
		didacticiel.textObject_Intro = Enumerable.Range (0, 5).Select (i => Objet ("TexteIntro" + i, actif: false)).ToArray ();
		didacticiel.fading = Objet ("Fondu", actif: false);
		// Fading's field points to its own object, the one Didacticiel.fading holds.
		didacticiel.fading.AddComponent<Fading> ().fading = didacticiel.fading;
	}

	static void SceneCarburant () {
		// Here the clock is its own object, tagged timer, and runs from the start: with
		// Time.timeScale at 1, the first frame of Charger already takes it to 49.98, and after
		// about 50 seconds of waiting it sits at 0.
		var horloge = Objet ("Timer", "timer").AddComponent<Timer> ();
		horloge.timer = 50;
		horloge.timerOn = true;
		Objet ("ScoreBlason", "blason").AddComponent<ScoreBlason> ();

		var carburant = Joueur ().AddComponent<Carburant> ();
		carburant.Objectif = Texte ("Objectif");
		carburant.cameraNguiObject = Objet ("CameraCinematik");
		carburant.cameraNguiObject.AddComponent<Animation> ();
		carburant.cameraCinematik = carburant.cameraNguiObject.AddComponent<Camera> ();
		// Only the play camera starts enabled.
		carburant.cameraCinematik.enabled = false;
		carburant.cameraPlay = Objet ("CameraPlay").AddComponent<Camera> ();
		carburant.porteNgui = Objet ("PorteNgui");
		carburant.porteNgui.AddComponent<Animation> ();
		carburant.bonusNguiText = Objet ("BonusNgui", actif: false);
		carburant.moin25 = Objet ("Moins25", actif: false);
		carburant.bruitageCrah = Son ("Crah");
		carburant.bruitageCrash = Sons ("Crash", 2);
		carburant.bruitageCoins = Son ("Coins");
		Touchable ("PrendreTemps", "PrendreTemps");
		Touchable ("Coins", "Coins");
		Touchable ("Crash", "Crash");
		Touchable ("Ngui", "Ngui");

		var bonus = Touchable ("Bonus");
		bonus.AddComponent<AudioSource> ();
		var ajout = bonus.AddComponent<CollisionAjouter> ();
		ajout.Bruitage = Son ("Bonus");
		// Both pickups get this one Timer, the clock that counts down.
		ajout.carburant = horloge;
		ajout.plus25 = Objet ("Plus10", actif: false);
		var station = Touchable ("Station");
		station.AddComponent<AudioSource> ();
		var plein = station.AddComponent<CollisionAjouterStation> ();
		plein.Bruitage = Son ("Station");
		plein.carburant = horloge;
		plein.ReservoirXXL = Objet ("ReservoirXXL");
		Touchable ("SpawnBox").AddComponent<DesactivateSpawn> ();

		var pause = Objet ("Pause").AddComponent<PauseGameOnPlay> ();
		pause.CanvasPause = Objet ("CanvasPause", actif: false);
		pause.pauseSon = Son ("Pause");
	}

	static void SceneCourse () {
		Difficulte (Objet ("Menu", "Menu"), true);
		var arrivee = Joueur ().AddComponent<Arrivee> ();
		arrivee.timerText = Texte ("TexteChrono");
		arrivee.tIntermedT = Texte ("TexteIntermediaire");
		arrivee.depart = Touchable ("Depart", "Depart");
		// The finish starts hidden, and Engine sends no trigger message to an inactive object, so
		// touching it does nothing until a script shows it.
		arrivee.arrivee = Touchable ("Arrivee", "Arrivee", false);
		arrivee.barriereAntiTriche = Objet ("BarriereAntiTriche", actif: false);
		arrivee.missionAccompli = Objet ("MissionAccompli", actif: false);
		arrivee.vsavezGagner = Objet ("VousAvezGagne", actif: false);
		arrivee.alarmeTour = Son ("AlarmeTour");
		arrivee.nbreTourT = Texte ("TexteTours");
		arrivee.nbreTourPrGagnerT = Texte ("TexteToursPourGagner");
		arrivee.act = BoutonsNiveaux ();

		var pause = Objet ("Pause").AddComponent<PauseGameOnPlay> ();
		pause.CanvasPause = Objet ("CanvasPause", actif: false);
		pause.pauseSon = Son ("Pause");
	}

	static void SceneDuel () {
		var menu = Objet ("Menu", "Menu");
		// Diff comes first, so that its Start has read "dif" when Duel's Start reads it.
		Difficulte (menu, true);
		var duel = menu.AddComponent<Duel> ();
		duel.gameOver = Objet ("GameOver", actif: false);
		duel.commande = Objet ("Commande");
		duel.pauseSon = Son ("Pause");
		Joueur ();
		// Here PlayerAdd has only its collider, no script.
		Touchable ("PlayerAdd", "PlayerAdd");

		var ennemi = Ennemi ();
		var aide = ennemi.AddComponent<HelperSpeed_Duel> ();
		aide.rb = ennemi.GetComponent<Rigidbody> ();
		// The duel uses CarAIControl where the mission uses CarAIControlEnnemi; both get factor 1.
		aide.helpSpeed = ennemi.AddComponent<CarAIControl> ();
		aide.helpSpeed.m_CautiousSpeedFactor = 1;
		Touchable ("Spawn", "Spawn");

		Objet ("CameraDecompte").AddComponent<CameraDecompteDuel> ();
		var pause = Objet ("Pause").AddComponent<PauseDuel> ();
		pause.CanvasPause = Objet ("CanvasPause", actif: false);
		pause.pauseSon = Son ("Pause");
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine's list, so everything made here belongs
	/// to the active scene and is removed at the next LoadScene.
	/// </summary>
	static GameObject Objet (string nom, string tag = "Untagged", bool actif = true) {
		var objet = new GameObject (nom) { tag = tag };
		objet.SetActive (actif);
		return objet;
	}

	// What touches needs a Collider.
	static GameObject Touchable (string nom, string tag = "Untagged", bool actif = true) {
		// Engine.Touch sends messages only when both objects are active and have an enabled
		// Collider.
		var objet = Objet (nom, tag, actif);
		objet.AddComponent<BoxCollider> ();
		return objet;
	}

	static GameObject Joueur () {
		var joueur = Touchable ("Player", "Player");
		joueur.AddComponent<Rigidbody> ();
		// The engine clip is set, but nothing here plays it.
		joueur.AddComponent<AudioSource> ().clip = Son ("Moteur");
		return joueur;
	}

	static GameObject Ennemi () {
		var ennemi = Touchable ("Ennemi", "Ennemi");
		ennemi.AddComponent<Rigidbody> ().mass = 1600;
		return ennemi;
	}

	static Diff Difficulte (GameObject menu, bool activ) {
		var diff = menu.AddComponent<Diff> ();
		diff.activ = activ;
		diff.nivDiff = Texte ("TexteDifficulte");
		return diff;
	}

	/// <summary>
	/// T needs new() because AddComponent requires it.
	/// </summary>
	static void BoutonDifficulte<T> (string nom) where T : Component, new () {
		var bouton = Objet (nom);
		bouton.AddComponent<Image> ();
		bouton.AddComponent<T> ();
	}

	// Levels 2 and 3 start locked: keys shown, buttons off.
	static ActivBoutonNiveau BoutonsNiveaux () {
		// Each call makes new objects with the same names, and Trouver finds only the first, so
		// each scene here calls this once.
		var act = Objet ("BoutonsNiveaux").AddComponent<ActivBoutonNiveau> ();
		act.cle2 = Objet ("Cle2");
		act.cle3 = Objet ("Cle3");
		act.butt2 = Bouton ("BoutonNiveau2", false);
		act.butt3 = Bouton ("BoutonNiveau3", false);
		return act;
	}

	static Button Bouton (string nom, bool interactable) {
		var bouton = Objet (nom).AddComponent<Button> ();
		bouton.interactable = interactable;
		return bouton;
	}

	static Text Texte (string nom) {
		return Objet (nom).AddComponent<Text> ();
	}

	/// <summary>
	/// Each call makes a new clip with that name, so two scenes' "Pause" clips are separate
	/// objects.
	/// </summary>
	static AudioClip Son (string nom) {
		return new AudioClip (nom);
	}

	static AudioClip[] Sons (string nom, int nombre) {
		// Names are numbered from 1: Sons("Crash", 2) gives Crash1 and Crash2.
		return Enumerable.Range (1, nombre).Select (i => Son (nom + i)).ToArray ();
	}
}
