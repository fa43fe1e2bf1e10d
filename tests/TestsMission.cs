/*
 * These tests cover the mission scene: collecting crests G1 to G9 in order, the start countdown,
 * time bonuses, enemy penalties, AI aids, refused pauses and the tutorial steps. The Blasons
 * script's idB counts the crests taken. Several tests set it or the Timer directly to reach late
 * states without playing through. The value stored in niv depends on how the ninth crest is
 * reached: 2 normally, 3 after ActiveNZENG.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class TestsMission : Partie {

	/// <summary>
	/// Reads a UI Text by object name, for the crest counter and the messages.
	/// </summary>
	static string Texte (string nom) {
		return Objet (nom).GetComponent<Text> ().text;
	}

	[Fact]
	public void LesNeufBlasonsDansLOrdre () {
		Charger ("mission");
		// Each crest must vanish within 0.4 s, and the counter must read a space plus its number,
		// e.g. " 3" after G3.
		for (int i = 1; i <= 8; i++) {
			Toucher ("PlayerAdd", "G" + i);
			Attendre (0.4f);
			Assert.Null (Objet ("G" + i));
			Assert.Equal (" " + i, Texte ("TexteCompteur"));
		}
		// BlasonsMsgOk shows once eight crests are taken, and the ninth stops the clock and stores
		// niv 2.
		Assert.True (Visible ("BlasonsMsgOk"));
		Toucher ("PlayerAdd", "G9");
		Assert.False (Script<Timer> ().timerOn);
		Assert.Equal (2, PlayerPrefs.GetInt ("niv"));
		Assert.Equal ("G9 Woleu-Ntem OK", Texte ("TexteMsgOk"));
		// The ending is staged: VousAvezGagne shows at 1.4 s and MissionAccompli by 2.4 s.
		// VousAvezGagne is destroyed by 5.4 s, and the counter stays at " 9".
		Attendre (1.4f);
		Assert.True (Visible ("VousAvezGagne"));
		Assert.False (Visible ("MissionAccompli"));
		Attendre (1);
		Assert.True (Visible ("MissionAccompli"));
		Attendre (3);
		Assert.Null (Objet ("VousAvezGagne"));
		Assert.Equal (" 9", Texte ("TexteCompteur"));
	}

	[Fact]
	public void UnBlasonHorsDOrdreNommeLAttendu () {
		Charger ("mission");
		// Taking G3 first leaves idB at 0 and keeps G3 in the scene. A message names G1 as the
		// crest to find.
		Toucher ("PlayerAdd", "G3");
		Attendre (0.5f);
		Assert.True (Visible ("BlasonsMsg"));
		Assert.Equal ("Cherchez d'abord G1 Estuaire", Texte ("TexteMsg"));
		Assert.Equal (0, Script<Blasons> ().idB);
		Assert.NotNull (Objet ("G3"));
	}

	[Fact]
	public void LeNeuviemeRefuseAHorlogeZeroPuisNzengChoisitLeNiveau () {
		Charger ("mission");
		Script<Blasons> ().idB = 8;
		// With the clock at 0, the ninth crest is refused and idB stays 8.
		Script<Timer> ().timer = 0;
		Toucher ("PlayerAdd", "G9");
		Assert.Equal (8, Script<Blasons> ().idB);
		Quitter ("PlayerAdd", "G9");
		Script<Timer> ().timer = 10;
		// After ActiveNZENG and with time left, the same crest counts, and niv becomes 3 instead
		// of the 2 of the plain ending.
		Script<ActivNzeng> ().ActiveNZENG ();
		Toucher ("PlayerAdd", "G9");
		Assert.Equal (9, Script<Blasons> ().idB);
		Assert.Equal (3, PlayerPrefs.GetInt ("niv"));
	}

	[Fact]
	public void DecompteDuDepart () {
		Charger ("mission");
		var rb = Objet ("Player").GetComponent<Rigidbody> ();
		var horloge = Script<Timer> ();
		// For the first second the car stays frozen on Z and the clock holds 300. Only
		// ACTIV_GAME_CAM frees the car and starts the countdown, so one second later the clock
		// reads 299.
		Attendre (1);
		Assert.Equal (RigidbodyConstraints.FreezePositionZ, rb.constraints);
		Assert.Equal (300, horloge.timer);
		Script<CameraDecompte> ().ACTIV_GAME_CAM ();
		Assert.Equal (RigidbodyConstraints.None, rb.constraints);
		Attendre (1);
		Assert.Equal (299, horloge.timer, 2);
		// Starting from 0.5, a full second ends at 0, not at -0.5.
		horloge.timer = 0.5f;
		Attendre (1);
		Assert.Equal (0, horloge.timer);
	}

	[Fact]
	public void BonusEtEnnemisDeLaMission () {
		Charger ("mission");
		var horloge = Script<Timer> ();
		// TimerAdd adds 35 to the 300 start and is removed.
		Toucher ("PlayerAdd", "TimerAdd");
		Assert.Equal (335, horloge.timer);
		Assert.Null (Objet ("TimerAdd"));
		// Quitter between the two enemy contacts makes them two hits: 335 minus 2 × 60 gives 215.
		Toucher ("PlayerAdd", "Ennemi");
		Quitter ("PlayerAdd", "Ennemi");
		Toucher ("PlayerAdd", "Ennemi");
		Assert.Equal (215, horloge.timer);
		Assert.StartsWith ("Crash", Son ("PlayerAdd").clip.name);
		Assert.True (Visible ("Moins60"));
		// A penalty that takes the clock below 0 leaves it at exactly 0.
		horloge.timer = 30;
		Quitter ("PlayerAdd", "Ennemi");
		Toucher ("PlayerAdd", "Ennemi");
		Attendre (Scenes.image);
		Assert.Equal (0, horloge.timer);
	}

	// The AI's cautious speed factor, whichever of the two controllers the enemy car has.
	static float Prudence () {
		var ennemi = Objet ("Ennemi");
		// The ?. yields null when CarAIControlEnnemi is absent, and ?? then reads CarAIControl
		// instead.
		return ennemi.GetComponent<CarAIControlEnnemi> ()?.m_CautiousSpeedFactor ?? ennemi.GetComponent<CarAIControl> ().m_CautiousSpeedFactor;
	}

	[Fact]
	public void AidesDeLIA () {
		// In both scenes, touching Spawn and the player sets the enemy's cautious speed factor to
		// 0.5 and its mass to 6000. Leaving both restores 1 and 1600.
		foreach (var scene in new [] { "mission", "duel" }) {
			Charger (scene);
			var rb = Objet ("Ennemi").GetComponent<Rigidbody> ();
			Toucher ("Ennemi", "Spawn");
			Toucher ("Ennemi", "PlayerAdd");
			Assert.Equal (0.5f, Prudence ());
			Assert.Equal (6000, rb.mass);
			Quitter ("Ennemi", "Spawn");
			Quitter ("Ennemi", "PlayerAdd");
			Assert.Equal (1, Prudence ());
			Assert.Equal (1600, rb.mass);
		}
	}

	[Fact]
	public void LaPauseDeLaMissionEstRefuseeAHorlogeZeroOuApresLeNeuvieme () {
		Charger ("mission");
		var pause = Script<PauseGameMission> ();
		// At clock 0 PAUSE does nothing, so the following Echap leaves no pause canvas showing.
		// With time left but idB at 9, PAUSE is refused too and timeScale stays 1.
		Script<Timer> ().timer = 0;
		pause.PAUSE ();
		Echap ();
		Assert.False (Visible ("CanvasPause"));
		Script<Timer> ().timer = 10;
		Script<Blasons> ().idB = 9;
		pause.PAUSE ();
		Assert.False (Visible ("CanvasPause"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void LeDidacticiel () {
		Charger ("mission");
		var didacticiel = Script<Didacticiel> ();
		var anim = Objet ("Didacticiel").GetComponent<Animator> ();
		// Each tutorial step sets its animator flag and clears the previous one, e.g. INTROG2 sets
		// introG2 and clears introG1. INTROG9 sets introG3 and swaps TexteIntro3 for TexteIntro4.
		didacticiel.INTRO ();
		Assert.True (Visible ("TexteIntro0"));
		didacticiel.INTROG1 ();
		Assert.True (anim.GetBool ("introG1"));
		didacticiel.TERXTG1 ();
		Assert.False (Visible ("TexteIntro1"));
		didacticiel.INTROG2 ();
		Assert.True (anim.GetBool ("introG2"));
		Assert.False (anim.GetBool ("introG1"));
		didacticiel.INTROG9 ();
		Assert.True (anim.GetBool ("introG3"));
		Assert.True (Visible ("TexteIntro4"));
		Assert.False (Visible ("TexteIntro3"));
		didacticiel.CAMDEMARRER ();
		Assert.True (anim.GetBool ("introG4"));
		Assert.False (anim.GetBool ("introG3"));
		// ACTIV_FADING shows the Fondu object, and the Fading script's DESACT_FADING hides it
		// again.
		didacticiel.ACTIV_FADING ();
		Assert.True (Visible ("Fondu"));
		Script<Fading> ().DESACT_FADING ();
		Assert.False (Visible ("Fondu"));
	}
}
