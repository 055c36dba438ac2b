using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on the dragged object and reacts when it touches a target tagged ItemPhao. On contact it
/// hides its own sprite, clears its check2, and swaps the target's child 0 for child 1. It then
/// spawns a 5-second effect at the target. Half a second later the Type field chooses the ending:
/// type1 shows actionNext, and type2 shrinks bar to nothing before showing finishJob.
/// </summary>
public class ItemPhao : MonoBehaviour
{
    public enum Type
    {
        type1, type2
    }
    public GameObject actionNext;
    public GameObject effect;
    public GameObject bar, finishJob;
    public Type type;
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
        if (col.gameObject.tag == "ItemPhao")
        {
            // These steps run at once in the trigger callback, before the coroutine's wait, so the
            // swap is visible immediately.
            GetComponent<Dragable2>().check2 = false;
            GetComponent<SpriteRenderer>().enabled = false;
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        GameObject effectClone;
        effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
        yield return new WaitForSeconds(0.5f);
        if (type == Type.type1)
        {
            actionNext.SetActive(true);
        }
        else if (type == Type.type2)
        {
            // Scales bar to zero over one second. The wait that follows matches that time, so the
            // shrink finishes before the parent is hidden.
            iTween.ScaleTo(bar, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 1, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            finishJob.SetActive(true);
            // Deactivating bar's parent also hides bar and anything else under that parent.
            bar.transform.parent.gameObject.SetActive(false);
        }
    }
}
