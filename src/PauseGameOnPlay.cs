/*
 * Shows a pause canvas and freezes the game by dropping Time.timeScale to 0, then undoes both on
 * REPRENDRE or a second Escape press. RECOMMENCER reloads the current scene by its build index,
 * and QUITTER_LE_JEU quits the application. Pausing stops, and resuming replays, the AudioSource
 * found on the Player-tagged object, so one must be present.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PauseGameOnPlay : MonoBehaviour
{
    public GameObject CanvasPause;
    public AudioClip pauseSon;
    
    public void Start ()
    {
        // Because timeScale is global and kept across loads, a restart from the pause canvas would
        // otherwise begin at 0.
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
        
        // Guarded by scale 1, so repeated calls while paused do nothing.
        if (Time.timeScale == 1)
        {
            CanvasPause.SetActive(true) ;
            Time.timeScale = 0 ;
            GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Stop() ;
            
        }
        
    }
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape toggles the pause. At scale 1 it shows the canvas, freezes time and stops the
            // Player audio; at 0 it hides the canvas, restores time and replays that audio.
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
