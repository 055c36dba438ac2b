/*
 * Sits on the dragged object and reacts to a target tagged Nv1. It hides its own sprite, clears
 * its check2, shows the target's child 1 and hides its child 0, then spawns a 5-second effect at
 * the target. After the configurable delay in time, it shows actionNext and may hide quaBong and
 * bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Item_10 : MonoBehaviour
{
    public GameObject actionNext;
    /// <summary>
    /// Seconds to wait before actionNext appears. At 0, the coroutine still pauses for the
    /// one-frame yield.
    /// </summary>
    public float time;
    public GameObject quaBong, bar;
    public GameObject effect;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Nv1")
        {
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        GetComponent<Dragable2>().check2 = false;
        GetComponent<SpriteRenderer>().enabled = false;
        col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
        col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        GameObject effectClone;
        effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé

        yield return new WaitForSeconds(time);
        actionNext.SetActive(true);
        // The pair is hidden only when both are assigned; if either is null, both stay as they
        // are.
        if (quaBong != null && bar != null)
        {
            quaBong.SetActive(false);
            bar.SetActive(false);
        }
    }
}
