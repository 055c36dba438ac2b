/*
 * After contact with a "Xoong"-tagged trigger, fires "CuoiTuoi" on "NVChinh", moves to (-0.4,
 * -0.72) and tilts 60 degrees with effect1 on. It shows nuoc half a second later and holds for
 * five seconds. Then it tilts back, moves to (3.56, -1.23) and activates actionNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HopSua : MonoBehaviour {

    public GameObject effect1, nuoc, actionNext;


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
            GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetComponent<Dragable2>().check2 = false;

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.4f, -0.72f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        effect1.SetActive(true);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 60),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        // nuoc is only activated in this class and never hidden again, so it stays visible after
        // the pour.
        nuoc.SetActive(true);

        yield return new WaitForSeconds(5f);

        effect1.SetActive(false);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.56f, -1.23f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        // The run totals 0.5+0.5+5+0.5+0.5 = 7 seconds from contact to actionNext.
        yield return new WaitForSeconds(0.5f);

        actionNext.SetActive(true);
    }
}
