/*
 * After contact with a "Bat"-tagged trigger, moves to (-8.13, 1.67), tilts 50 degrees with effect
 * on and shows nuoc for a five-second hold. Then it tilts back, moves to (0.22, 1.36) and slides
 * mayXay down to y = -8 before activating actionNext. Each stage waits out its 0.5-second tween,
 * so the run lasts 0.5+0.5+5+0.5+0.5+0.5 = 7.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MayXay : MonoBehaviour {

    public GameObject nuoc, effect, mayXay, actionNext;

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
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetComponent<Dragable2>().check2 = false;

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-8.13f, 1.67f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        effect.SetActive(true);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 50),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        // nuoc appears once the 0.5-second rotation to 50 degrees has finished.
        nuoc.SetActive(true);

        yield return new WaitForSeconds(5f);

        effect.SetActive(false);

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.22f, 1.36f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        // A y of -8 moves mayXay down, and its x is read once, when this tween is built.
        iTween.MoveTo(mayXay, iTween.Hash("position", new Vector3(mayXay.transform.position.x, -8f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        actionNext.SetActive(true);
    }
}
