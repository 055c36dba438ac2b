/*
 * Handles objects tagged AoGap dropped into this trigger. Each drop shows child dem, hides child
 * 0, clears the dropped object's check2 and sprite, and spawns a 5-second effect. After half a
 * second it either reveals the next hint or, on the sixth drop, shows panel1 and destroys bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GioGapRoi : MonoBehaviour
{
    public GameObject[] banTayNext;
    int dem;
    public GameObject effect;
    public GameObject panel1;
    public GameObject bar;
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
        if (col.gameObject.tag == "AoGap")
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
        GameObject effectClone;
        effectClone = Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
        yield return new WaitForSeconds(0.5f);
        // With dem starting at 1, drops 1 to 5 use hints 1 to 5. When dem is 6 it is not advanced,
        // so a further drop would repeat this branch.
        if (dem < 6)
        {
            banTayNext[dem].SetActive(true);
            dem++;
        }
        else
        {
            panel1.SetActive(true);
            Destroy(bar);
        }

    }
}
