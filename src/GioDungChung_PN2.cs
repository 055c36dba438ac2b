/*
 * Follows the same drop flow for AoTrang objects and also hides the dropped object's child 1. The
 * first five drops (dem 1 to 5) each reveal listBanTayNext[dem]. The sixth drop slides gio off to
 * the side and then shows actionNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GioDungChung_PN2 : MonoBehaviour
{
    public GameObject[] listBanTayNext;
    int dem;
    public GameObject actionNext;
    public GameObject gio;
    public GameObject effect;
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
        if (col.gameObject.tag == "AoTrang")
        {
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        transform.GetChild(dem).gameObject.SetActive(true);
        transform.GetChild(0).gameObject.SetActive(false);
        col.gameObject.GetComponent<Dragable2>().check2 = false;
        col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        col.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        GameObject effectClone;
        effectClone = Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
        yield return new WaitForSeconds(0.5f);
        // dem counts 1 to 5 here, so listBanTayNext needs at least 6 entries, and index 0 is never
        // used by this method.
        if (dem < 6)
        {
            listBanTayNext[dem].SetActive(true);
            dem++;
        }
        else
        {
            // Target x is fixed at 6, while y is taken from this object's position rather than
            // from gio's.
            iTween.MoveTo(gio, iTween.Hash("position", new Vector3(6, transform.position.y, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
            // Waits one second, longer than the 0.5-second move, before showing actionNext.
            yield return new WaitForSeconds(1f);
            actionNext.SetActive(true);
        }

    }
}
