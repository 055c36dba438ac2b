/*
 * After contact with a "Xoong"-tagged trigger, fires "VoTay" on "NVChinh" and hides this sprite
 * and the Dragable2's banTayNext. It shows bo in their place and activates actionNext half a
 * second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bo : MonoBehaviour {

    public GameObject actionNext, bo;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Xoong")
        {
            GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetComponent<Dragable2>().check2 = false;
        transform.GetComponent<Dragable2>().banTayNext.SetActive(false);
        // Only the renderer is turned off, so the object and its collider stay in the scene.
        transform.GetComponent<SpriteRenderer>().enabled = false;
        bo.SetActive(true);

        yield return new WaitForSeconds(0.5f);

        actionNext.SetActive(true);
    }
}
