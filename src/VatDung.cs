/*
 * After contact with a "GioHang"-tagged trigger, drops this item into it. It first moves over the
 * other object's x at y = -0.5 while spinning to 720 degrees. It then moves to y = -2.2 while
 * shrinking to zero. An effect spawns, khungNghi hides and actionNext activates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VatDung : MonoBehaviour {

    public GameObject khungNghi, actionNext, effect, actionNext1;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "GioHang")
        {
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetComponent<Dragable2>().check2 = false;

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(col.gameObject.transform.position.x, -0.5f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(col.gameObject.transform.position.x, -2.2f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        // The scale tween runs 1 second, so the item is still shrinking when the effect spawns at
        // 1.0 seconds and finishes as khungNghi hides at 1.5.
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0, 0),
           "time", 1f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
        Destroy(effectClone, 5);

        yield return new WaitForSeconds(0.5f);

        khungNghi.SetActive(false);

        // When actionNext1 is set, the coroutine waits 0.5 more seconds and hides it before
        // showing actionNext; when it is unset, actionNext is shown at once.
        if (actionNext1 != null)
        {
            yield return new WaitForSeconds(0.5f);
            actionNext1.SetActive(false);
            actionNext.SetActive(true);
        } else
        {
            actionNext.SetActive(true);
        }

    }
}
