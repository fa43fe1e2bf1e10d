/// <summary>
/// Adjusts the shared Timer on the "Menu" object when this object's collider meets tagged triggers.
/// "TimerAdd" pickups add 35 and are destroyed, and "Ennemi" contacts subtract 60 with a random
/// crash sound.
/// </summary>
[System.Serializable]
public class AdderTimer : UnityEngine.MonoBehaviour
{
    public Timer time;
    public UnityEngine.GameObject addTimer;
    public UnityEngine.GameObject soustTimer;
    public UnityEngine.AudioClip[] crash;
    public UnityEngine.AudioClip add;
	public virtual void Start()
    {
        time = (Timer)(UnityEngine.GameObject.FindGameObjectWithTag("Menu").GetComponent(typeof(Timer)));
        // Both feedback objects start hidden and are shown on the first matching hit; nothing here
        // hides them again.
        addTimer.SetActive(false);
        soustTimer.SetActive(false);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag == "TimerAdd")
        {
            time.timer = time.timer + 35;
            addTimer.SetActive(true);
            GetComponent<UnityEngine.AudioSource>().clip = add;
            GetComponent<UnityEngine.AudioSource>().Play();
            UnityEngine.Object.Destroy(other.gameObject);
        }

        if (other.tag == "Ennemi")
        {
            time.timer = time.timer - 60;
            soustTimer.SetActive(true);
            // The integer overload of Range excludes its upper bound, so the index runs from 0 to
            // crash.Length - 1.
            GetComponent<UnityEngine.AudioSource>().clip = crash[UnityEngine.Random.Range(0, crash.Length)];
            GetComponent<UnityEngine.AudioSource>().Play();
        }
    }

    public virtual void Main()
    {
    }
}
