/*
 * Pauses a mission scene by showing a pause canvas, setting Time.timeScale to 0 and stopping the
 * Player-tagged AudioSource. REPRENDRE or a second Escape press reverses all three, and
 * RECOMMENCER reloads the active scene. Pausing through PAUSE or Escape is refused while tim.timer
 * equals 0 or blason.idB equals 9.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PauseGameMission : MonoBehaviour
{
    public GameObject CanvasPause;
    public AudioClip pauseSon;
   private Timer tim;
   private Blasons blason;

    public void Start ()
    {
        // PAUSE and Update read both fields, so Start must run first, and the Menu and PlayerAdd
        // tagged objects must carry these components.
        tim = (Timer)GameObject.FindGameObjectWithTag("Menu").GetComponent(typeof (Timer)) ;
        blason = (Blasons)GameObject.FindGameObjectWithTag("PlayerAdd").GetComponent(typeof (Blasons)) ;
        Time.timeScale = 1;
    }

    public void RECOMMENCER ()
    {
        SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
    }

     public void QUITTER_LE_JEU ()
    {
        Application.Quit ();
    }
    
     public void REPRENDRE ()
    {
        Time.timeScale = 1 ;
        CanvasPause.SetActive(false) ;
       GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Play() ;
    }

    public void PAUSE ()
    {
        if (Time.timeScale == 1 && tim.timer != 0 && blason.idB != 9)
        {
            CanvasPause.SetActive(true) ;
            Time.timeScale = 0 ;
            GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Stop() ;
            
        }
        
    }
    public void Update()
    {
        // The guard applies to both directions, so while it fails Escape also cannot resume;
        // REPRENDRE has no such check.
        if (Input.GetKeyDown(KeyCode.Escape) && tim.timer != 0 && blason.idB != 9)
        {
            if (Time.timeScale == 1)
            {
                CanvasPause.SetActive(true) ;
                Time.timeScale = 0 ;
                GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Stop() ;
            }
            else if (Time.timeScale == 0)
            {
                CanvasPause.SetActive(false) ;
                Time.timeScale = 1;
                GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Play() ;
            }
        }
    }
    
}
