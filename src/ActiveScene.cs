/// <summary>
/// Holds an actScene value set in the Inspector; all its methods are empty.
/// </summary>
[System.Serializable]
public class ActiveScene : UnityEngine.MonoBehaviour
{
	public int actScene;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
