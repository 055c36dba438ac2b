/*
 * After contact with a "Xoong"-tagged trigger, fires "VoTay" on "NVChinh" and moves to (-0.4,
 * -0.72). It tilts 60 degrees with effect1 shown and holds there. Then it tilts back, moves off to
 * (6, -1.23) and activates actionNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HopDuong : MonoBehaviour {

    public GameObject effect1, actionNext;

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

        // This is the same local target HopSua uses, relative to the parent because "isLocal" is
        // true.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.4f, -0.72f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        effect1.SetActive(true);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 60),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        // This wait covers both the 0.5-second rotation and the pour, so effect1 stays at full
        // tilt for about 2.5 seconds. The whole run takes 0.5+3+0.5+0.5 = 4.5 seconds.
        yield return new WaitForSeconds(3f);

        effect1.SetActive(false);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(6f, -1.23f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        actionNext.SetActive(true);
    }
}
