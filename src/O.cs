/*
 * Sits on the dragged object and reacts to a target tagged O. It enables the target's sprite and
 * hides the target's child 0, then clears its own check2 and hides its own sprite. After spawning
 * a 5-second effect at the target, it shows actionNext half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class O : MonoBehaviour
{
    public GameObject actionNext;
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
        if (col.gameObject.tag == "O")
        {
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        // The target's own sprite is turned on here, so it should start disabled for the drop to
        // change anything.
        col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        GetComponent<Dragable2>().check2 = false;
        GetComponent<SpriteRenderer>().enabled = false;
        GameObject effectClone;
        effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
        yield return new WaitForSeconds(0.5f);
        actionNext.SetActive(true);
    }
}
