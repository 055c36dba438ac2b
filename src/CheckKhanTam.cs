/*
 * Handles objects tagged AoTrang that enter this trigger. Each drop shows child dem, hides child
 * 0, clears check2 and hides the sprite of the dropped object, and spawns an effect that is
 * destroyed after 5 seconds. Half a second later it reveals the next hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CheckKhanTam : MonoBehaviour
{
    public GameObject[] banTayNext;
    /// <summary>
    /// Starts at 1, so child index dem and hint index dem - 1 stay one apart. The first drop shows
    /// child 1 and banTayNext[0]; it advances only after the wait.
    /// </summary>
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
        banTayNext[dem - 1].SetActive(true);
        dem++;
    }
}
