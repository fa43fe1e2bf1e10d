/// <summary>
/// Reads the Diff setting on the "Menu" object at Start and sets a lap count and score by
/// difficulty: 10 and 35, 6 and 95, or 3 and 160 for dif 0, 1 and 2.
/// </summary>
[System.Serializable]
public class Duel : UnityEngine.MonoBehaviour
{
    public int nbrTour;
    public bool timerOn;
    public UnityEngine.GameObject gameOver;
    public UnityEngine.GameObject commande;
    public UnityEngine.AudioClip pauseSon;
    public float currentScore;
    private Diff difficulte;
    public virtual void Start()
    {
        timerOn = false;
        difficulte = (Diff)(UnityEngine.GameObject.FindGameObjectWithTag("Menu").GetComponent(typeof(Diff)));
        if (difficulte.dif == 0)
        {
            nbrTour = 10;
            currentScore = 35;
        }

        if (difficulte.dif == 1)
        {
            nbrTour = 6;
            currentScore = 95;
        }

        if (difficulte.dif == 2)
        {
            nbrTour = 3;
            currentScore = 160;
        }

    }

    public virtual void Main()
    {
    }
}
