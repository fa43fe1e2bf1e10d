/*
 * Drives the start menu by toggling UI panels from button callbacks and the Escape key. It plays
 * click and transition clips on this object's AudioSource and switches the music on the
 * MainCamera-tagged AudioSource. The integer fenetre acts as a navigation depth: 0 means paused,
 * with the pause canvas shown and timeScale 0; 1 is the main menu; 2 is the levels panel.
 * SELECTION raises the depth, RETOUR and Escape lower it, and Update applies its value every
 * frame, while activeNiv marks an open sub-panel.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MenuStart : MonoBehaviour
{
    public GameObject reglage;
    public GameObject niveaux;
    public GameObject menuBas;
    public GameObject selectCar;
    public GameObject boutonReglage;
    public GameObject boutonRetour;
    public GameObject boutonRetour2;
    public GameObject carractCar;
    public GameObject remerciement;
    public GameObject canvasPause;

    public AudioClip transit;
    public AudioClip clik;
    public AudioClip clik2;

    public bool merciReglage;
    public bool activeNiv;

    public AudioClip musicprincipal;
    public AudioClip musicSelectCar;

    /// <summary>
    /// Navigation depth; Update clamps negative values to 0 but sets no upper bound, so repeated
    /// SELECTION calls can push it past 3.
    /// </summary>
    public int fenetre;

    public Animator anim;

    public void Start()
    {
    	// Time.timeScale is global and outlives scene loads, so a pause left at 0 elsewhere would
    	// freeze this menu without this reset.
    	Time.timeScale = 1;
    	niveaux.SetActive(false) ;
    	fenetre = 1 ;

    	merciReglage = true; 
    }


    public void QUITTER_LE_JEU ()
    {
    	Application.Quit () ;
    }

    /// <summary>
    /// Resumes from the pause canvas, putting the depth back to 1 so Update and Escape treat the
    /// menu as active again.
    /// </summary>
    public void REPRENDRE ()
    {
    	Time.timeScale = 1 ;
    	fenetre = 1 ;
    	boutonRetour.SetActive(true) ;
    	boutonReglage.SetActive(true) ;
    	canvasPause.SetActive(false) ;
    }

    public void REGLAGE ()
    {
    	reglage.SetActive(true) ;
    	boutonReglage.SetActive(false) ;
    	menuBas.SetActive(false) ;
    	boutonRetour2.SetActive(true) ;

    	this.GetComponent<AudioSource>().clip = transit ;
    	this.GetComponent<AudioSource>().Play() ;

    	activeNiv = true ;
    }

    public void REMERCIEMENT ()
    {
    	remerciement.SetActive(true) ;
    	menuBas.SetActive(false) ;
    	boutonRetour2.SetActive(true) ;
    	boutonReglage.SetActive(false) ;

    	this.GetComponent<AudioSource>().clip = clik;
    	this.GetComponent<AudioSource>().Play() ;

    	activeNiv = true ;

    }

    public void SELECT_VEHICULE ()
    {
        activeNiv = true ;

        // Drives the Animator parameter selectCar; RETOUR_2 and the Escape handler set it back to
        // false.
        anim.SetBool("selectCar", true);

        carractCar.SetActive(true) ;
        boutonReglage.SetActive(false) ;
        menuBas.SetActive(false) ;
        boutonRetour2.SetActive(true) ;
        selectCar.SetActive(true) ;

        this.GetComponent<AudioSource>().clip = transit ;
        this.GetComponent<AudioSource>().Play() ;

        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().clip = musicSelectCar ;
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().Play() ;
    }


    /// <summary>
    /// Closes whichever sub-panel REGLAGE, REMERCIEMENT or SELECT_VEHICULE opened and restores the
    /// main menu music, leaving fenetre unchanged.
    /// </summary>
    public void RETOUR_2 ()
    {
    	boutonRetour2.SetActive(false) ;
    	boutonReglage.SetActive(true) ;
    	boutonRetour.SetActive(true) ;
    	menuBas.SetActive(true) ;
    	reglage.SetActive(false) ;
    	remerciement.SetActive(false) ;
        carractCar.SetActive(false) ;
        selectCar.SetActive(false) ;

        anim.SetBool("selectCar", false);

    	this.GetComponent<AudioSource>().clip = clik2;
    	this.GetComponent<AudioSource>().Play() ;

        activeNiv = false ;

        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().clip = musicprincipal ;
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().Play() ;

    }
    public void RETOUR ()
    {

    	// From 2 the depth drops to 1 and Update hides the levels panel; from 1 it drops to 0,
    	// which pauses; from 0 it drops to -1, which matches no branch until Update clamps it to
    	// 0.
    	fenetre -- ;

    	if (fenetre == 0)
    	{
    		canvasPause.SetActive(true) ;
    		boutonRetour.SetActive(false) ;
    		Time.timeScale = 0;
    	}

    	if (fenetre == 2)
    	{
    		this.GetComponent<AudioSource>().clip = transit ;
    		this.GetComponent<AudioSource>().Play() ;
    	}

    	if (fenetre == 1)
    	{
    		boutonReglage.SetActive(true) ;

    	}
    }

    public void SELECTION ()
    {
    	// There is no increment while paused at depth 0, so the branches below then match nothing
    	// and no sound plays.
    	if (fenetre >= 1)
    	{
    		fenetre ++ ;
    	}

    	if (fenetre == 3)
    	{
    		this.GetComponent<AudioSource>().clip = clik;
    		this.GetComponent<AudioSource>().Play() ;
    	}
    	if (fenetre == 2)
    	{
    		this.GetComponent<AudioSource>().clip = transit ;
    		this.GetComponent<AudioSource>().Play() ;
    	}
    	if (fenetre == 1)
    	{
    		this.GetComponent<AudioSource>().clip = transit ;
    		this.GetComponent<AudioSource>().Play() ;
    	}

    }

    public void Update()
    {
    	if (fenetre <= 0) 
    	{
    		fenetre = 0 ;
    	}

    	if (fenetre == 1)
    	{
    		niveaux.SetActive(false);
    	}

    	// Runs every frame at depth 2, so timeScale stays 1 and the settings button stays hidden
    	// for as long as the levels panel is shown.
    	if (fenetre == 2)
    	{
    		Time.timeScale = 1 ;
    		niveaux.SetActive(true) ;

            boutonReglage.SetActive(false) ;
            carractCar.SetActive(false) ;
    	}

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape navigates only at full speed; any other scale falls to the else branch, which
            // only resumes from depth 0.
            if (Time.timeScale == 1 )
            {
                fenetre -- ;

                if (fenetre == 2)
                {
                    this.GetComponent<AudioSource>().clip = transit ;
                    this.GetComponent<AudioSource>().Play() ;
                }

                // Ordered before the depth-0 check, so a press with a sub-panel open closes it,
                // back at depth 1, and does not also pause.
                if (activeNiv == true && fenetre <= 1)
                {
                    fenetre = 1 ;

                    anim.SetBool("selectCar", false);

                    carractCar.SetActive(false) ;
                    boutonReglage.SetActive(true) ;
                    menuBas.SetActive(true) ;
                    remerciement.SetActive(false) ;
                    reglage.SetActive(false) ;
                    boutonRetour2.SetActive(false) ;
                    boutonRetour.SetActive(true) ;
                    selectCar.SetActive(false) ;

                    // Requires an ActivationVehiculPoint component on this same GameObject;
                    // otherwise GetComponent yields null and this call throws.
                    this.GetComponent<ActivationVehiculPoint>().RETOURMENUDEMARRER() ;
                    
                    this.GetComponent<AudioSource>().clip = clik2;
                    this.GetComponent<AudioSource>().Play() ;

                    activeNiv = false ;
                }

                if (fenetre == 0)
                {
                    canvasPause.SetActive(true) ;
                    Time.timeScale = 0;
                    boutonRetour.SetActive(false) ;
                    menuBas.SetActive(true) ;
                    boutonReglage.SetActive(true) ;
                }
            }
            else
            {
                if (Time.timeScale == 0 && fenetre == 0 )
                {
                    canvasPause.SetActive(false) ;
                    Time.timeScale = 1;
                    fenetre = 1 ;

                    boutonRetour.SetActive(true) ;
                }


            }

        }
    }
}
