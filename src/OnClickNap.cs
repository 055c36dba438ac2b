/*
 * Clicks move a lid in two stages. The first click rotates nap to 0 degrees over one second and
 * then activates actionNext. Every later click rotates nap to 283.15 degrees, slides thot and dao
 * down to y = -6 and then activates actionNext1. check starts true in Start and is cleared after
 * the first click; nothing sets it back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnClickNap : MonoBehaviour {

    public GameObject actionNext, actionNext1, nap, thot, dao;
    private bool check;

    // Use this for initialization
    void Start () {
        check = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        if (check)
        {
            transform.GetChild(0).gameObject.SetActive(false);
            iTween.RotateTo(nap, iTween.Hash("rotation", new Vector3(0, 0, 0),
           "time", 1f, "easetype", iTween.EaseType.linear, "isLocal", true));
            StartCoroutine(DelayTime());
            check = false;
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(false);
            iTween.RotateTo(nap, iTween.Hash("rotation", new Vector3(0, 0, 283.15f),
          "time", 1f, "easetype", iTween.EaseType.linear, "isLocal", true));
            StartCoroutine(DelayTime1());
        }
    
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(1f);

        actionNext.SetActive(true);
    }

    IEnumerator DelayTime1()
    {
        // This wait matches the one-second lid rotation, so the slide starts as the rotation ends
        // and actionNext1 appears 2 seconds after the click.
        yield return new WaitForSeconds(1f);

        iTween.MoveTo(thot, iTween.Hash("position", new Vector3(thot.transform.position.x, -6f),
       "time", 1f, "easetype", iTween.EaseType.linear, "isLocal", true));

        iTween.MoveTo(dao, iTween.Hash("position", new Vector3(dao.transform.position.x, -6f),
       "time", 1f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(1f);

        actionNext1.SetActive(true);

    }
}
