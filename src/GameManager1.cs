using UnityEngine;

public class GameManager1 : MonoBehaviour {

    public static GameManager1 GM1;

	void Start () {
		
	}

    /// <summary>
    /// A second instance destroys the existing GM1 component but does not replace it, so GM1 then
    /// refers to a destroyed object.
    /// </summary>
    void Awake()
    {
        if(GM1!=null)
        {
            Destroy(GM1);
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
