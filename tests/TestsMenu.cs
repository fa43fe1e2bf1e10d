/*
 * These tests cover navigation in the start menu between the level list, settings, credits and
 * vehicle selection. They also check the Echap key and the choices stored in PlayerPrefs:
 * difficulty, controls, unlocked levels and vehicle lot. Several tests change a setting, reload
 * the menu with Charger, then inspect the reloaded UI, so the value must survive through
 * PlayerPrefs. menu.fenetre is read back after Echap to check which depth the menu returned to.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TestsMenu : Partie {

	[Fact]
	public void ProfondeurEtPause () {
		Charger ("menu");
		var menu = Script<MenuStart> ();
		menu.SELECTION ();
		// SELECTION opens the level list, playing the Transit clip the first time and Clik on a
		// second call.
		Attendre (Scenes.image);
		Assert.True (Visible ("Niveaux"));
		Assert.Equal ("Transit", Son ("Menu").clip.name);
		menu.SELECTION ();
		Assert.Equal ("Clik", Son ("Menu").clip.name);

		Charger ("menu");
		menu = Script<MenuStart> ();
		// RETOUR from the top level opens the pause canvas and sets timeScale to 0.
		menu.RETOUR ();
		Assert.True (Visible ("CanvasPause"));
		Assert.Equal (0, Time.timeScale);
		Echap ();
		Assert.False (Visible ("CanvasPause"));
		Assert.Equal (1, Time.timeScale);
		// After Echap closes the pause, fenetre is 1, and a second Echap at that depth opens the
		// pause again.
		Assert.Equal (1, menu.fenetre);
		Echap ();
		Assert.True (Visible ("CanvasPause"));
		menu.REPRENDRE ();
		Assert.False (Visible ("CanvasPause"));
		Assert.Equal (1, Time.timeScale);
		menu.QUITTER_LE_JEU ();
		Assert.True (Application.quitAsked);
	}

	[Fact]
	public void SousPanneaux () {
		Charger ("menu");
		var menu = Script<MenuStart> ();
		menu.REGLAGE ();
		Assert.True (Visible ("Reglage"));
		Assert.False (Visible ("MenuBas"));
		Assert.Equal ("Transit", Son ("Menu").clip.name);
		// Each sub-panel has its own closing script, and closing the credits shows MenuBas again.
		// REGLAGE plays Transit, while REMERCIEMENT plays Clik.
		Script<Desactivate> ().OBJECT_A_DESACTIVER ();
		Assert.False (Visible ("Reglage"));
		menu.REMERCIEMENT ();
		Assert.Equal ("Clik", Son ("Menu").clip.name);
		Script<DesactivateRemerciement> ().DESACTIVATEMERCI ();
		Assert.False (Visible ("Remerciement"));
		Assert.True (Visible ("MenuBas"));

		// SELECT_VEHICULE sets the animator's selectCar flag and swaps the main camera music.
		// RETOUR_2 clears the flag, hides all three sub-panels and plays the main theme again.
		menu.SELECT_VEHICULE ();
		Assert.True (menu.anim.GetBool ("selectCar"));
		Assert.True (Visible ("SelectCar"));
		Assert.Equal ("MusiqueSelectCar", Son ("MainCamera").clip.name);
		menu.RETOUR_2 ();
		Assert.False (menu.anim.GetBool ("selectCar"));
		Assert.False (Visible ("SelectCar") || Visible ("Reglage") || Visible ("Remerciement"));
		Assert.Equal ("MusiquePrincipale", Son ("MainCamera").clip.name);
		Assert.True (Son ("MainCamera").isPlaying);

		menu.REGLAGE ();
		// With a sub-panel open, Echap only closes it and returns to fenetre 1, without pausing.
		Echap ();
		Assert.False (Visible ("Reglage") || Visible ("CanvasPause"));
		Assert.Equal (1, menu.fenetre);
	}

	[Fact]
	public void EchapDepuisLesNiveauxFermeLeSousPanneauSansPause () {
		Charger ("menu");
		var menu = Script<MenuStart> ();
		menu.SELECTION ();
		menu.SELECT_VEHICULE ();
		// The same rule holds when the vehicle panel was opened from the level list: one Echap
		// closes SelectCar, leaves time running and lands at fenetre 1.
		Echap ();
		Assert.Equal (1, menu.fenetre);
		Assert.False (Visible ("SelectCar"));
		Assert.False (Visible ("CanvasPause"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void CadenasEtRepli () {
		// With 800 points and lot 3 stored, the padlock shows. RETOURMENUDEMARRER then falls back
		// to lot 1: it shows only Lot1, saves 1, and the padlock is gone after the Scenes.image
		// wait.
		PlayerPrefs.SetInt ("pointTotalCumule", 800);
		PlayerPrefs.SetInt ("num.lotV", 3);
		Charger ("menu");
		Assert.True (Visible ("Cadena"));
		Script<ActivationVehiculPoint> ().RETOURMENUDEMARRER ();
		Assert.Equal (new [] { false, true, false, false }, new [] { Visible ("Lot0"), Visible ("Lot1"), Visible ("Lot2"), Visible ("Lot3") });
		Assert.Equal (1, PlayerPrefs.GetInt ("num.lotV"));
		Attendre (Scenes.image);
		Assert.False (Visible ("Cadena"));
	}

	[Fact]
	public void Difficulte () {
		Charger ("menu");
		// NORMAL stores dif 1 and colours its button white against grey for Facile. The race scene
		// then labels the difficulty, trailing space included, and needs 3 laps instead of 2.
		Script<Dif_Normal> ().NORMAL ();
		Attendre (Scenes.image);
		Assert.Equal (1, PlayerPrefs.GetInt ("dif"));
		Assert.Equal (Color.white, Objet ("BoutonNormal").GetComponent<Image> ().color);
		Assert.Equal (Color.grey, Objet ("BoutonFacile").GetComponent<Image> ().color);
		Charger ("course");
		Assert.Equal ("Difficulté : Normal ", Objet ("TexteDifficulte").GetComponent<Text> ().text);
		Assert.Equal (3, Script<Arrivee> ().nbreTourPrGagner);
	}

	[Fact]
	public void Commandes () {
		Charger ("menu");
		// With com unset (0), the gyro layout shows and its own button is not interactable. After
		// TACTIL and a reload, the touch layout shows instead, with its button disabled.
		Assert.True (Visible ("CommandeGyro"));
		Assert.False (Visible ("CommandeTactile"));
		Assert.False (Objet ("BoutonGyro").GetComponent<Button> ().interactable);
		Assert.Equal (0, PlayerPrefs.GetInt ("com"));
		Script<ActiveCommande> ().TACTIL ();
		Charger ("menu");
		Assert.True (Visible ("CommandeTactile"));
		Assert.False (Objet ("BoutonTactile").GetComponent<Button> ().interactable);
	}

	[Fact]
	public void DeblocageDesNiveaux () {
		Charger ("menu");
		// NIVEAU_2 unlocks level 2 across reloads: its key icon hides and its button becomes
		// interactable. Cle3 still shows, and level 3 stays locked.
		Assert.True (Visible ("Cle2"));
		Assert.False (Objet ("BoutonNiveau2").GetComponent<Button> ().interactable);
		Script<ActivBoutonNiveau> ().NIVEAU_2 ();
		Charger ("menu");
		Assert.False (Visible ("Cle2"));
		Assert.True (Visible ("Cle3"));
		Assert.True (Objet ("BoutonNiveau2").GetComponent<Button> ().interactable);
		Assert.False (Objet ("BoutonNiveau3").GetComponent<Button> ().interactable);

		Charger ("mission");
		// MissionAccompli is switched on by hand so the script has a visible panel to hide while
		// it opens the level list.
		Objet ("MissionAccompli").SetActive (true);
		Script<MissionSuivante> ().NIVEAU_ACTIV_DESAC_MISS ();
		Assert.True (Visible ("Niveaux"));
		Assert.False (Visible ("MissionAccompli"));
	}

	[Fact]
	public void LienDeLaPage () {
		Charger ("menu");
		// The page-link script must hand this exact address, query string included, to
		// Application.openedURL.
		Script<Facebook> ().FACEBOOK ();
		Assert.Equal ("https://www.facebook.com/examplegamepage/?ref=hl", Application.openedURL);
	}
}
