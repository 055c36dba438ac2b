/*
 * Handles objects tagged Khan dropped into this trigger. The first drop reveals listBanTayNext[1].
 * The second drop moves this object to a fixed spot and then shows actionNext. Each drop hides
 * child 0, shows child dem, clears the dropped object's check2 and sprite, and spawns a 5-second
 * effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GioQuanAo_2 : MonoBehaviour
{
    public GameObject[] listBanTayNext;
    public GameObject actionNext;
    int dem;
    public GameObject effect;
    // Use this for initialization
    void Start()
    {
        dem = 1;
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Khan")
        {
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetChild(0).gameObject.SetActive(false);
        col.gameObject.GetComponent<Dragable2>().check2 = false;
        col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        transform.GetChild(dem).gameObject.SetActive(true);
        GameObject effectClone;
        effectClone = Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
        yield return new WaitForSeconds(0.5f);
        // With dem starting at 1, only one hint is revealed. The second drop (dem 2) takes the
        // else branch and leaves dem at 2.
        if (dem < 2)
        {
            listBanTayNext[dem].SetActive(true);
            dem++;
        }
        else
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-5.98f, -1.99f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
            // Waits one second, which covers the 0.5-second move, before showing actionNext.
            yield return new WaitForSeconds(1f);
            actionNext.SetActive(true);
        }
    }
}
