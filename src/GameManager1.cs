using UnityEngine;

public class GameManager1 : MonoBehaviour {

    public static GameManager1 GM1;

	void Start () {
		
	}

    /// <summary>
    /// Keeps one instance across scenes: the first one registers itself, and a later one destroys
    /// its own object.
    /// </summary>
    void Awake()
    {
        if(GM1!=null)
        {
            Destroy(gameObject);
        }

        else
        {
            GM1 = this;
        }

        DontDestroyOnLoad(this);
    }

	void Update () {
		
	}

    public void ActionNext(GameObject actionNext)
    {
        actionNext.SetActive(true);
    }
}
