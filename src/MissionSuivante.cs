/*
 * Button callback swapping the missions panel for the levels panel and restoring Time.timeScale to
 * 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class MissionSuivante : MonoBehaviour
{
	public GameObject niveaux; 
	public GameObject missions;

   public void NIVEAU_ACTIV_DESAC_MISS ()
   {
   	niveaux.SetActive(true) ;
   	missions.SetActive(false) ;
   	Time.timeScale = 1 ;
   }


}
