/*
 * Runs a timed pour after contact with a "Xoong"-tagged trigger. It moves and tilts to 335
 * degrees, then fires "NuocTrongBat1" on nuocDauTay's Animator and shows nuocTrongXoong. After a
 * five-second hold it rotates back to zero and moves aside. Last, it fires "VoTay" on the object
 * named "NVChinh" and activates actionNext, 7 seconds after contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BatDauTay : MonoBehaviour {

    public GameObject effect1, nuocDauTay, actionNext, nuocTrongXoong;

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
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetComponent<Dragable2>().check2 = false;

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.67f, -0.78f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        effect1.SetActive(true);

        // 335 degrees is the same angle as -25, a clockwise tilt, unlike the positive angles the
        // other pour sequences use.
        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 335),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        nuocDauTay.GetComponent<Animator>().SetTrigger("NuocTrongBat1");
        nuocTrongXoong.SetActive(true);

        yield return new WaitForSeconds(5f);

        effect1.SetActive(false);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.16f, -1.45f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        // GameObject.Find searches the scene by name on every call and returns null when no active
        // object named "NVChinh" exists.
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");

        actionNext.SetActive(true);
    }
}
