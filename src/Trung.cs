/*
 * When this draggable object touches a "Xoong" trigger, it locks its drag, hides its sprite and
 * shows a copy of quaTrung for one second. It then reveals trungTrongBat and activates actionNext
 * half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trung : MonoBehaviour
{
    public GameObject quaTrung;
    public GameObject trungTrongBat;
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
        if(col.gameObject.tag == "Xoong")
        {
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        this.transform.GetComponent<Dragable2>().check2 = false;
        this.transform.GetComponent<SpriteRenderer>().enabled = false;
        // The copy does not depend on where the contact happened; it always appears at world point
        // (-1.35, -0.46).
        GameObject quaTrungClone = Instantiate(quaTrung, new Vector3(-1.35F, -0.46F), Quaternion.identity);
        yield return new WaitForSeconds(1.0F);
        Destroy(quaTrungClone);
        trungTrongBat.SetActive(true);
        yield return new WaitForSeconds(0.5F);
        actionNext.SetActive(true);
    }
}
