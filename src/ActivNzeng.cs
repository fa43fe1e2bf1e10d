/// <summary>
/// Finds the Blasons component on the object tagged "PlayerAdd" at Start; ActiveNZENG, called
/// afterwards, clears its nzeng flag.
/// </summary>
[System.Serializable]
public class ActivNzeng : UnityEngine.MonoBehaviour
{
    public Blasons actNzeng;
    public virtual void Start()
    {
        actNzeng = (Blasons)(UnityEngine.GameObject.FindGameObjectWithTag("PlayerAdd").GetComponent(typeof(Blasons)));
    }

    public virtual void ActiveNZENG()
    {
        actNzeng.nzeng = false;
    }

    public virtual void Main()
    {
    }
}
