/*
 * Tracks an ordered pickup of nine trigger objects held in blasons. Each trigger contact runs
 * OnTriggerEnter as a coroutine that compares the touched object with every entry and with the
 * progress counter idB. Touching entry idB plays its sonOk clip, advances idB, shows the success
 * panel and destroys the object. Touching any other entry plays two clips and shows a panel naming
 * the next expected entry. Start must run first, since it zeroes idB and takes the Timer that
 * gates the ninth entry, whose pickup stops that timer, calls into act and shows the end screens
 * in timed steps.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Blasons : MonoBehaviour
{
    /// <summary>
    /// Must hold at least nine entries. Every trigger call reads indexes 0 to 7 through either the
    /// matching or the mismatching test, and reads index 8 whenever tim.timer is non-zero. Entry k
    /// is accepted only while idB equals k.
    /// </summary>
    public GameObject[] blasons;

    public GameObject blasonsMsg;
    public GameObject blasonsMsgOk;

    /// <summary>
    /// Shown only after the ninth entry is accepted, 2.4 s after that contact.
    /// </summary>
    public GameObject missionAccompli;
    public GameObject gameOver;
    public GameObject vsAvezGagner;

    /// <summary>
    /// Count of entries accepted so far, from 0 to 9, and so also the index of the next entry that
    /// will be accepted. It is public, but Start overwrites any value set in the Inspector.
    /// </summary>
    public int idB;
    public Text textB;
    public Text textMsg;
    public Text textMsgOk;

    public AudioClip sonActivMsg;
    public AudioClip clicActivMsg;
    /// <summary>
    /// Indexed by the accepted entry, so a full run needs nine clips; index k is read only when
    /// entry k is accepted.
    /// </summary>
    public AudioClip[] sonOk;
    public AudioClip sonNo;

    /// <summary>
    /// Read only in the ninth-entry tests, where a timer value of 0 makes contact with blasons[8]
    /// do nothing at all.
    /// </summary>
    private Timer tim;

    public ActivBoutonNiveau act;
    /// <summary>
    /// Chooses which method of act runs on completion: NIVEAU_2 when true, NIVEAU_3 when false.
    /// </summary>
    public bool nzeng;

    public void Start()
    {
        // Resets progress so accepted entries are counted from zero each time this component
        // starts.
        idB = 0;

        // Takes the Timer on the object tagged "Menu". Start fails if no object has that tag or it
        // has no Timer.
		tim = GameObject.FindGameObjectWithTag("Menu").GetComponent<Timer>();

        // Format "0" writes the integer with no decimals, so the label starts as " 0".
        textB.text = " " + idB.ToString("0");
    }

    /// <summary>
    /// Unity runs this as a coroutine, so each contact starts its own run and several runs can
    /// overlap. Each success branch advances idB before its first wait, so a contact arriving
    /// during the wait already sees the new value. The blocks are separate if statements, not one
    /// chain: after a success, later blocks still test the same object against later entries.
    /// Example: with idB at 2, touching blasons[2] plays sonOk[2], sets idB to 3, and the counter
    /// label reads " 3" about 0.4 s later.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        //------G1--------//
         if (idB == 0 && other.gameObject == blasons[0])
        {
            // Assigning a clip and calling Play on the one AudioSource replaces whatever that
            // source was playing.
            GetComponent<AudioSource>().clip = sonOk[0];
            GetComponent<AudioSource>().Play();

            idB = 1;
            textMsgOk.text = "G1 Estuaire OK";
			// The success panel appears 0.4 s after the sound, and the object is destroyed only
			// after that wait.
			yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);
            
            // Removing the accepted object means it cannot trigger this method again.
            Destroy(other.gameObject);
        }
        else if (idB != 0 && other.gameObject == blasons[0])
        {
            // Mismatch path: sonActivMsg plays, then after 0.5 s the source switches to
            // clicActivMsg, which cuts off the first clip if it is longer than that.
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

			yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            // The message names the entry at index idB, the one that would be accepted now. With
            // idB at 8 or 9 no line matches, and textMsg keeps its earlier text.
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
            if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié (G4)"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
            if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        //------G2--------//
         if (idB == 1 && other.gameObject == blasons[1])
        {
            GetComponent<AudioSource>().clip = sonOk[1];
            GetComponent<AudioSource>().Play();

            idB = 2;
            textMsgOk.text = "G2 Haut-Ogooue OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);

            Destroy(other.gameObject);
        }
        else if (idB !=1 && other.gameObject == blasons[1])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
			if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié (G4)"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
            if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        //------G3--------//
         if (idB == 2 && other.gameObject == blasons[2])
        {
            GetComponent<AudioSource>().clip = sonOk[2];
            GetComponent<AudioSource>().Play();

            idB = 3;
            textMsgOk.text = "G3 Moyen-Ogooué OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);

            Destroy(other.gameObject);
        }
        else if (idB != 2 && other.gameObject == blasons[2])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
			if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié (G4)"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
            if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        //------G4--------//
         if (idB == 3 && other.gameObject == blasons[3])
        {
            GetComponent<AudioSource>().clip = sonOk[3];
            GetComponent<AudioSource>().Play();

            idB = 4;
            textMsgOk.text = "G4 Ngounié OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);

            Destroy(other.gameObject);
        }
        else if (idB != 3 && other.gameObject == blasons[3])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
            if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        //------G5--------//
         if (idB == 4 && other.gameObject == blasons[4])
        {
            GetComponent<AudioSource>().clip = sonOk[4];
            GetComponent<AudioSource>().Play();

            idB = 5;
            textMsgOk.text = "G5 Nyanga OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);


            Destroy(other.gameObject);
        }
        else if (idB != 4 && other.gameObject == blasons[4])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
            if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
            if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        //------G6--------//
         if (idB == 5 && other.gameObject == blasons[5])
        {
            GetComponent<AudioSource>().clip = sonOk[5];
            GetComponent<AudioSource>().Play();

            idB = 6;
            textMsgOk.text = "G6 Ogooué-Ivindo OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);

            Destroy(other.gameObject);
        }
        else if (idB != 5 && other.gameObject == blasons[5])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

			yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
			if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
            if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        //------G7--------//
         if (idB == 6 && other.gameObject == blasons[6])
        {
            GetComponent<AudioSource>().clip = sonOk[6];
            GetComponent<AudioSource>().Play();

            idB = 7;
            textMsgOk.text = "G7 Ogooué-Lolo OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);

            Destroy(other.gameObject);
        }
        else if (idB != 6 && other.gameObject == blasons[6])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

			yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
			if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
			if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        //------G8--------//
         if (idB == 7 && other.gameObject == blasons[7])
        {
            GetComponent<AudioSource>().clip = sonOk[7];
            GetComponent<AudioSource>().Play();

            idB = 8;
            textMsgOk.text = "G8 Ogooué-Maritime OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);

            Destroy(other.gameObject);
        }
        else if (idB != 7 && other.gameObject == blasons[7])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
			if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
        }
        //------G9--------//
         if (tim.timer != 0 && idB == 8 && other.gameObject == blasons[8])
        {
			// Stops the timer and hides gameOver before any wait, so both happen at the moment of
			// contact rather than after the delays below.
			tim.timerOn = false;
			gameOver.SetActive(false);
			if(nzeng) {act.NIVEAU_2();} else {act.NIVEAU_3();}

            GetComponent<AudioSource>().clip = sonOk[8];
            GetComponent<AudioSource>().Play();

            // No block accepts anything once idB is 9, so progress ends here.
            idB = 9;
            textMsgOk.text = "G9 Woleu-Ntem OK";
            yield return new WaitForSeconds(0.4f);
            blasonsMsgOk.SetActive(true);
			
			Destroy(other.gameObject);
			
		// End-sequence timing from contact: success panel at 0.4 s, vsAvezGagner at 1.4 s,
		// missionAccompli at 2.4 s, and vsAvezGagner destroyed at 5.4 s.
		yield return new WaitForSeconds(1);
			vsAvezGagner.SetActive(true);
			
		yield return new WaitForSeconds(1);
			missionAccompli.SetActive(true);
			
			
		yield return new WaitForSeconds(3);
			// Destroy removes the GameObject itself rather than deactivating it, so afterwards the
			// field compares equal to null and the object cannot be shown again.
			Destroy(vsAvezGagner);
        }

        else if (tim.timer != 0 && idB != 8 && other.gameObject == blasons[8])
        {
            GetComponent<AudioSource>().clip = sonActivMsg;
            GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().clip = clicActivMsg;
            GetComponent<AudioSource>().Play();
            blasonsMsg.SetActive(true);
            if (idB == 0) { textMsg.text = "Cherchez d'abord G1 Estuaire"; }
            if (idB == 1) { textMsg.text = "Cherchez d'abord G2 Haut-Ogooue"; }
            if (idB == 2) { textMsg.text = "Cherchez d'abord G3 Moyen-Ogooué"; }
			if (idB == 3) { textMsg.text = "Cherchez d'abord G4 Ngounié"; }
			if (idB == 4) { textMsg.text = "Cherchez d'abord G5 Nyanga"; }
			if (idB == 5) { textMsg.text = "Cherchez d'abord G6 Ogooué-Ivindo"; }
            if (idB == 6) { textMsg.text = "Cherchez d'abord G7 Ogooué-Lolo"; }
            if (idB == 7) { textMsg.text = "Cherchez d'abord G8 Ogooué-Maritime"; }
        }
        // Runs once at the end of every call, after all waits, so the label lags the contact. It
        // updates about 0.4 s after a success, 0.5 s after a mismatch, 5.4 s after the final
        // entry, and at once when the object matches no entry.
        textB.text = " " + idB.ToString("0");
    }
}
