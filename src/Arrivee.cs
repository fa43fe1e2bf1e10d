/*
 * Times laps on a circuit and declares a win after a lap count set by difficulty. Start reads
 * Diff, sets the target laps and currentScore, then holds the clock for four seconds. A "Depart"
 * trigger records the start time, an "Arrivee" trigger counts a lap and computes its duration, and
 * reaching the target calls act.NIVEAU_3 and shows the win objects.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class Arrivee : UnityEngine.MonoBehaviour
{
	public float timer;
	public UnityEngine.UI.Text timerText;
	public bool timerOn;
	public float tDepart;
	public float tArrivee;
	public float tIntermediaire;
	public float bestTime;
	public UnityEngine.UI.Text tIntermedT;
	public float currentScore;
	public UnityEngine.GameObject depart;
    public UnityEngine.GameObject arrivee;
    public UnityEngine.GameObject missionAccompli;
    public UnityEngine.GameObject vsavezGagner;
    public UnityEngine.GameObject barriereAntiTriche;
    public UnityEngine.AudioClip alarmeTour;
	public int nbreTour;
	public int nbreTourPrGagner;
	public UnityEngine.UI.Text nbreTourT;
	public UnityEngine.UI.Text nbreTourPrGagnerT;
	private Diff difficulte;
	public ActivBoutonNiveau act;
	public virtual IEnumerator Start()
	{
        difficulte = (Diff)(GameObject.FindGameObjectWithTag("Menu").GetComponent(typeof(Diff)));
        nbreTour = 0;
		// dif 0, 1 and 2 give 2, 3 and 7 laps; any other value leaves nbreTourPrGagner at its
		// Inspector value.
		if (difficulte.dif == 0)
		{
			currentScore = 15;
			nbreTourPrGagner = 2;
			nbreTourPrGagnerT.text = " 2 ";
		}
		if (difficulte.dif == 1)
		{
			currentScore = 60;
			nbreTourPrGagner = 3;
			nbreTourPrGagnerT.text = " 3 ";
		}
		if (difficulte.dif == 2)
		{
			currentScore = 130;
			nbreTourPrGagner = 7;
			nbreTourPrGagnerT.text = " 7 ";
		}
        timerOn = false;
        // During the four-second wait timerOn is false, so Update keeps timer at its starting
        // value.
        yield return new WaitForSeconds(4);
        timerOn = true;

    }

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
        if (other.tag == "Depart")
        {
            depart.SetActive(false);
            arrivee.SetActive(true);
            barriereAntiTriche.SetActive(true);
            tDepart = timer ;
          
        }
        if (other.tag == "Arrivee")
        {
            nbreTour++;
            depart.SetActive(true);
            arrivee.SetActive(false);
            barriereAntiTriche.SetActive(false);
            GetComponent<AudioSource>().clip = alarmeTour;
            GetComponent<AudioSource>().Play();
            tArrivee = timer ;
            // Example: a start at 12.5 and a finish at 47.0 give a lap time of 34.5 seconds, which
            // is only logged.
            tIntermediaire = tArrivee - tDepart ;
            UnityEngine.Debug.Log(tIntermediaire);
            // Because this tests equality rather than >=, the win runs once, on the lap that
            // reaches the target; later laps keep counting without repeating it.
            if (nbreTour == nbreTourPrGagner)
            {
                act.NIVEAU_3();
                missionAccompli.SetActive(true);
                vsavezGagner.SetActive(true);
            }
        }
        nbreTourT.text = " " + nbreTour.ToString("0");
	}

    public virtual void Update()
    {
        if (timerOn)
            timer += Time.deltaTime;
        timerText.text  = " " + timer.ToString("f") ;
        
    }

    public virtual void Main()
	{
	}
}
