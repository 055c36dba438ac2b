/*
 * A click swaps music1 for music2 and child 0 for child 1, enables this object's Animator and
 * fires "VoTay" on "NVChinh". actionNext is activated three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClickLoa : MonoBehaviour {

    public GameObject actionNext, music1, music2;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        music1.SetActive(false);
        music2.SetActive(true);
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
        transform.GetComponent<Animator>().enabled = true;
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");
        // Every click starts its own coroutine, so each click activates actionNext after its own
        // three-second delay.
        yield return new WaitForSeconds(3);
        actionNext.SetActive(true);
    }
}
