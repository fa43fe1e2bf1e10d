/*
 * Sets up a level-select screen from the "niv" value saved in PlayerPrefs. Start unpauses time,
 * shows or hides cle2 and cle3 and enables the matching level buttons. NIVEAU_2 and NIVEAU_3 write
 * a new value that the next Start reads.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ActivBoutonNiveau : UnityEngine.MonoBehaviour
{
    public int niv = 2;
    public UnityEngine.GameObject cle2;
    public UnityEngine.GameObject cle3;
    public UnityEngine.UI.Button butt2;
    public UnityEngine.UI.Button butt3;
    public virtual void Start()
    {
        Time.timeScale = 1;
        // An unsaved "niv" reads as 0, which matches none of the branches below, so every object
        // and button keeps its scene state.
        niv = PlayerPrefs.GetInt("niv");
        if (niv == 1)
        {
            cle2.SetActive(true);
            cle3.SetActive(true);
            butt2.interactable = false ;
            butt3.interactable = false;
        }

        if (niv == 2)
        {
            cle2.SetActive(false);
            cle3.SetActive(true);
            butt2.interactable = true;
            butt3.interactable = false;
        }

        if (niv == 3)
        {
            cle2.SetActive(false);
            cle3.SetActive(false);
            butt3.interactable = true;
            butt2.interactable = true;
        }
    }
        public virtual void NIVEAU_2()
        {
            niv = 2;
            PlayerPrefs.SetInt("niv", niv);
        }

        public virtual void NIVEAU_3()
        {
            niv = 3;
            PlayerPrefs.SetInt("niv", niv);
        }
    public virtual void Main()
    {
    }
}
