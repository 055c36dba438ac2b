/*
 * When this Dragable2 object enters a trigger tagged "Thot", it locks the drag, hides its sprite
 * and marker, shows the hit object's child at index dem and activates actionNext.
 */
using UnityEngine;

public class QuaDauTay : MonoBehaviour
{
    public int dem;
    public GameObject actionNext;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Thot")
        {
            this.transform.GetComponent<Dragable2>().check2 = false;
            this.transform.GetComponent<SpriteRenderer>().enabled = false;
            this.transform.GetComponent<Dragable2>().banTayNext.SetActive(false);
            // dem chooses which child appears; for example, 0 shows the first child.
            col.gameObject.transform.GetChild(dem).gameObject.SetActive(true);
            actionNext.SetActive(true);
            GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");
        }
    }
}
