/*
 * Counts AoTrang drops in two phases, sharing dem and step across calls. Each drop shows child
 * dem, hides child 0, clears the dropped object's check2, hides its sprite and spawns a 5-second
 * effect. Half a second later it advances. In the first phase, drops reveal listBanTayNext[dem]
 * until dem reaches 5, and the fifth drop shows actionNext and switches phase. The second phase
 * reveals hints up to index 9, then shows actionNext1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GioDungChung : MonoBehaviour
{
    public GameObject[] listBanTayNext;
    public GameObject[] listBanTayMau;
    public GameObject actionNext;
    public GameObject actionNext1;
    public GameObject effect;
    int dem;
    bool step;
    void Start()
    {
        dem = 1;
        step = true;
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
        GameObject effectClone;
        effectClone = Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
        yield return new WaitForSeconds(0.5f);
        if (step)
        {
            if (dem < 5)
            {
                listBanTayNext[dem].SetActive(true);
                dem += 1;
            }
            else
            {
                // dem moves from 5 to 6 without revealing listBanTayNext[5], so the second phase
                // begins at child 6 and hint 6.
                dem++;
                step = false;
                actionNext.SetActive(true);
            }
        }
        else
        {
            if (dem < 10)
            {
                listBanTayNext[dem].SetActive(true);
                dem += 1;
            }
            else
            {
                // dem is not advanced here, so every later drop shows child 10 again and
                // re-activates actionNext1.
                actionNext1.SetActive(true);
            }
        }

    }
}
