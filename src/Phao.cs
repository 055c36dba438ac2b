/*
 * Reacts to a collider tagged Target. It shows its own child 1 and hides child 0, hides the
 * target's child 1 and clears the target's check2. It then spawns a 5-second effect here and shows
 * actionNext half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Phao : MonoBehaviour
{
    public GameObject actionNext;
    public GameObject effect;
    void Start()
    {
    }
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Target")
        {
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        // These changes happen before the wait, so only actionNext is delayed.
        transform.GetChild(1).gameObject.SetActive(true);
        col.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        col.gameObject.GetComponent<Dragable2>().check2 = false;
        transform.GetChild(0).gameObject.SetActive(false);
        GameObject effectClone;
        effectClone = Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(effectClone, 5);
        yield return new WaitForSeconds(0.5f);
        actionNext.SetActive(true);
    }
}
