/*
 * Runs a timed pouring sequence after this object enters a trigger tagged "Xoong". It slides to a
 * fixed local spot, tilts, enables the bot Animator and holds. Then it tilts back, slides away and
 * activates actionNext. Each step waits for its 0.5-second iTween tween before the next one
 * starts, so the run lasts 0.5+0.5+5+0.5+0.5 = 7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BatBot : MonoBehaviour {

    public GameObject effect1, bot, actionNext;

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

        // "isLocal" set to true makes the target position relative to the parent, not to the
        // world.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-0.642f, -0.44f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        effect1.SetActive(true);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 40),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

       bot.GetComponent<Animator>().enabled = true;

        // This is a five-second hold while the bot animation plays, and effect1 stays on for all
        // of it.
        yield return new WaitForSeconds(5f);

        effect1.SetActive(false);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.33f, -1.31f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        actionNext.SetActive(true);
    }
}
