/*
 * Pressing the mouse spawns a copy of vienKemPre at this object, hides child 0 and shows
 * banTayNext[dem]. Dragging moves that copy under the cursor. Releasing, while check is true,
 * reverses both changes and destroys the copy. Update keeps the CircleCollider2D enabled only
 * while child 0 is active, so clicks register only then.
 */
using UnityEngine;

public class BatKem : MonoBehaviour {

    public GameObject vienKemPre;
    private GameObject vienKem;
    public GameObject[] banTayNext;
    public int dem;
    public bool check;
    public AudioClip audioClip, audioClip1;

    // Use this for initialization
    void Start () {
        check = true;
        dem = 0;


    }
	
	// Update is called once per frame
	void Update () {
	    if (transform.GetChild(0).gameObject.activeSelf)
        {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        } else
        {
            transform.GetComponent<CircleCollider2D>().enabled = false;

        }
	}

    void OnMouseDown()
    {
        AudioManager.audioManager.PlaySingle(audioClip, false);
        banTayNext[dem].SetActive(true);
        transform.GetChild(0).gameObject.SetActive(false);
        vienKem = Instantiate(vienKemPre, transform.position, Quaternion.identity);

    }

    void OnMouseUp()
    {
        if (check)
        {
            AudioManager.audioManager.PlaySingle(audioClip1, false);

            banTayNext[dem].SetActive(false);
            transform.GetChild(0).gameObject.SetActive(true);
            Destroy(vienKem);
        }

        
    }

    void OnMouseDrag()
    {
        // A z of 10 places the point 10 units in front of the main camera before it is converted
        // to world space.
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
        Vector3 pos = Camera.main.ScreenToWorldPoint(mousePos);
        vienKem.transform.position = pos;
    }

}
