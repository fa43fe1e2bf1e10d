/*
 * Button callback that stops the AudioSource on the Player-tagged object.
 */
using UnityEngine;

[System.Serializable]
public class PauseAudio : MonoBehaviour
{
    public void PAUSE_AUDIO ()
    {
    	GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().Stop() ;
    }
}
