/*
 * Wipes spots tagged VetBan as this object passes over them. Each entry lowers a spot's alpha by
 * 0.01 and plays a sound. When a spot's alpha reaches zero, it is cleared and the next hint is
 * shown. After six spots are cleared, the object moves to a fixed place and shows actionNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReLau : MonoBehaviour
{
    int dem;
    public GameObject[] listBanTayNext;
    public GameObject actionNext;
    public GameObject effect;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
        // Index of the current hint; it starts at 0 and is raised before use, so cleared spots 1
        // to 5 show hints 1 to 5.
        dem = 0;
    }
    // Update is called once per frame
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "VetBan")
        {
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        // The alpha drops only on trigger entry, not while the contact lasts, so a spot at full
        // alpha needs about 100 entries to clear.
        Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
        color.a -= 0.01f;
        col.gameObject.GetComponent<SpriteRenderer>().color = color;
        AudioManager.audioManager.PlaySingle(audioClip, true);
        if (color.a <= 0)
        {
            GameObject effectClone;
            effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
            Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            // Disabling the spot's collider stops further entries from counting it again after it
            // is cleared.
            col.enabled = false;
            if (dem < 5)
            {
                dem++;
                // Points Dragable2.banTayNext at the newly shown hint, keeping it in step with
                // dem.
                GetComponent<Dragable2>().banTayNext = listBanTayNext[dem];
                listBanTayNext[dem].SetActive(true);
            }
            else
            {
                // The sixth cleared spot (dem already 5) ends the task: check2 is cleared, and the
                // object moves away before actionNext appears.
                GetComponent<Dragable2>().check2 = false;
                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-3.65f, -4.14f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
                yield return new WaitForSeconds(1f);
                actionNext.SetActive(true);
            }
        }
    }
}
