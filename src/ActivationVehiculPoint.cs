/// <summary>
/// Gates vehicle lots 0 to 3 behind cumulative point thresholds of 310, 740, 1130 and 1780. Each
/// frame, Update shows cadena when the current lot's threshold is not reached and hides it
/// otherwise. RETOURMENUDEMARRER switches on one vehicle for the selected lot, stepping the lot
/// down to the highest one the points allow, and saves the result. Both methods rely on the
/// PointTotalCumule and SelectVehicule components found in Start.
/// </summary>
[System.Serializable]
public class ActivationVehiculPoint : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] vehiculActive;
    public UnityEngine.GameObject cadena;
    private SelectVehicule num;
    private PointTotalCumule stat;
    public virtual void Start()
    {
        stat = (PointTotalCumule)(UnityEngine.GameObject.FindGameObjectWithTag("Menu").GetComponent(typeof(PointTotalCumule)));
        num = (SelectVehicule)(UnityEngine.GameObject.FindGameObjectWithTag("Vehicule").GetComponent(typeof(SelectVehicule)));
    }

    public virtual void Update()
    {
        // Each block tests one lot value, so at most one block acts per frame; a lot outside 0 to
        // 3 leaves cadena unchanged.
        if (!(stat.pointTotalCumule < 310) && num.lotV == 0)
            cadena.SetActive(false);
        else if (num.lotV == 0)
            cadena.SetActive(true);
        if (!(stat.pointTotalCumule < 740) && num.lotV == 1)
            cadena.SetActive(false);
        else if (num.lotV == 1)
            cadena.SetActive(true);
        if (!(stat.pointTotalCumule < 1130) && num.lotV == 2)
            cadena.SetActive(false);
        else if (num.lotV == 2)
            cadena.SetActive(true);
        if (!(stat.pointTotalCumule < 1780) && num.lotV == 3)
            cadena.SetActive(false);
        else if (num.lotV == 3)
            cadena.SetActive(true);
    }

    public virtual void RETOURMENUDEMARRER()
    {
        // All four are switched off first so that only the vehicle chosen below stays active;
        // vehiculActive needs at least four entries.
        vehiculActive[0].SetActive(false);
        vehiculActive[1].SetActive(false);
        vehiculActive[2].SetActive(false);
        vehiculActive[3].SetActive(false);
        if (!(stat.pointTotalCumule < 310) && num.lotV == 0)
            vehiculActive[0].SetActive(true);
        else if (num.lotV == 0)
        {
            vehiculActive[0].SetActive(true);
        }

        // A downgraded lot takes a lower value that fails the later blocks' lot checks, so only
        // one vehicle is switched on per call.
        if (!(stat.pointTotalCumule < 740) && num.lotV == 1)
            vehiculActive[1].SetActive(true);
        else if (num.lotV == 1)
        {
            vehiculActive[0].SetActive(true);
            num.lotV = 0;
        }

        if (!(stat.pointTotalCumule < 1130) && num.lotV == 2)
            vehiculActive[2].SetActive(true);
        else if (!(stat.pointTotalCumule < 740) && num.lotV == 2)
        {
            vehiculActive[1].SetActive(true);
            num.lotV = 1;
        }
        else if (!(stat.pointTotalCumule > 739) && num.lotV == 2)
        {
            vehiculActive[0].SetActive(true);
            num.lotV = 0;
        }

        // Example: lotV 3 with 900 points fails 1780 and 1130, passes 740, switches on vehicle 1
        // and sets lotV to 1.
        if (!(stat.pointTotalCumule < 1780) && num.lotV == 3)
            vehiculActive[3].SetActive(true);
        else if (!(stat.pointTotalCumule < 1130) && num.lotV == 3)
        {
            vehiculActive[2].SetActive(true);
            num.lotV = 2;
        }
        else if (!(stat.pointTotalCumule < 740) && num.lotV == 3)
        {
            vehiculActive[1].SetActive(true);
            num.lotV = 1;
        }
        else if (!(stat.pointTotalCumule > 739) && num.lotV == 3)
        {
            vehiculActive[0].SetActive(true);
            num.lotV = 0;
        }

        // The key is the literal text "num.lotV", so any code reading the saved lot must use the
        // same string.
        UnityEngine.PlayerPrefs.SetInt("num.lotV", num.lotV);
        UnityEngine.MonoBehaviour.print(UnityEngine.PlayerPrefs.GetInt("num.lotV"));
    }
    public virtual void Main()
    {
    }
}
