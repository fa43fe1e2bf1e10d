/// <summary>
/// Switches between touch and gyroscope control layouts. TACTIL and GYRO each show one group, hide
/// the other, disable the button for the mode now active and save the choice as "com" (1 touch, 0
/// gyro). Start replays the saved choice.
/// </summary>
[System.Serializable]
public class ActiveCommande : UnityEngine.MonoBehaviour
{
	public int com = 1;
    public UnityEngine.UI.Button buttBut;
    public UnityEngine.UI.Button buttGyro;
    public UnityEngine.GameObject tactGroup;
    public UnityEngine.GameObject gyroGroup;
	public virtual void Start()
	{
		// An unsaved "com" reads as 0, so gyro is the default.
		com = UnityEngine.PlayerPrefs.GetInt("com");
		if (com == 1)
			TACTIL();
		if (com == 0)
			GYRO();
	}

    public virtual void TACTIL()
    {
        tactGroup.SetActive(true);
        gyroGroup.SetActive(false);
        buttBut.interactable = false ;
        buttGyro.interactable = true;
        com = 1;
        UnityEngine.PlayerPrefs.SetInt("com", com);
    }

    public virtual void GYRO()
    {
        gyroGroup.SetActive(true);
        tactGroup.SetActive(false);
        buttBut.interactable = true;
        buttGyro.interactable = false;
        com = 0;
        UnityEngine.PlayerPrefs.SetInt("com", com);
    }
    public virtual void Main()
    {
    }
}
