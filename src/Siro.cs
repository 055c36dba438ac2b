/*
 * While a "Bat"-tagged collider stays in this trigger, nuocsiro's sprite fades in step by step;
 * once it is opaque, drag1 is locked, its marker is hidden, an effect is spawned for 5 s and
 * actionNext activates one second later.
 */
using UnityEngine;

public class Siro : MonoBehaviour
{ 
    public Dragable1 drag1;
    public GameObject effect;
    public GameObject nuocsiro;
    public GameObject actionNext;
    public AudioClip audioClip;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Bat")
        {
            AudioManager.audioManager.PlaySingle(audioClip, true);
            Color color = nuocsiro.GetComponent<SpriteRenderer>().color;
            // Adds 0.01 alpha per physics step of overlap, so starting from fully transparent it
            // takes about 100 steps to reach 1.
            color.a += 0.01F;
            nuocsiro.GetComponent<SpriteRenderer>().color = color;
            if (color.a >= 1 && drag1.check2)
            {
                GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");
                // Clearing check2 makes this block run only once, and drag1's Update then returns
                // its item.
                drag1.check2 = false;
                drag1.banTayNext.SetActive(false);
                GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
                Destroy(effectClone, 5F);
                Invoke("ActionNext", 1.0F);
            }
        }
    }

    public void ActionNext()
    {
        actionNext.SetActive(true);
    }
}
