/*
 * Shows child 0 one second after start. After touching a "MayXay"-tagged trigger, it moves to
 * (3.59, 2.41). Then, in parallel, it drops to a random height between 0.3 and 0.5, spins to a
 * random angle and shrinks to 0.7 scale. actionNext is activated one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DauTayPrefab : MonoBehaviour {

    public GameObject actionNext;

    // Use this for initialization
    void Start () {
        // Invoke looks the method up by name and calls the parameterless DelayTime overload, not
        // the coroutine.
        Invoke("DelayTime", 1);
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void DelayTime()
    {
        transform.GetChild(0).gameObject.SetActive(true);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "MayXay")
        {
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetComponent<Dragable2>().check2 = false;

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.59f, 2.41f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(3.59f, Random.Range(0.3f, 0.5f)),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0, 0, Random.Range(0, 360f)),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.7f, 0.7f),
          "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));

        // The wait is 1 second while the tweens take 0.5, so they finish half a second before
        // actionNext appears.
        yield return new WaitForSeconds(1f);

        actionNext.SetActive(true);
    }
}
