/*
 * When touched by a "Bat"-tagged trigger, shows lac, hides the other object's child 0 and hides
 * this sprite. It spawns a five-second effect copy and fires "CuoiTuoi" on "NVChinh". One second
 * later it shows panel1 and batKem and hides panel2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lac : MonoBehaviour {
    public GameObject lac, panel1, panel2, batKem, effect;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Bat")
        {
            lac.SetActive(true);

            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);

            transform.GetComponent<Dragable2>().check2 = false;

            transform.GetComponent<SpriteRenderer>().enabled = false;

            // The effect spawns at the touched object's position, not at this object's.
            GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
            Destroy(effectClone, 5);
            GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");

            StartCoroutine(DelayTime());



        }
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(1f);

        panel1.SetActive(true);
        batKem.SetActive(true);
        panel2.SetActive(false);
    }
}
