/*
 * Collects objects tagged Reu. Each one is destroyed, child dem is shown, and a sound plays. On
 * the fifth catch it spawns an effect, hides banTayChiHo, clears vot's check2, moves vot to a
 * fixed point and shows actionNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Vot : MonoBehaviour
{
    public GameObject vot;
    public GameObject actionNext;
    public GameObject banTayChiHo;
    /// <summary>
    /// Not set in Start, so it starts at 0; catches 1 to 5 show children 0 to 4.
    /// </summary>
    int dem;
    public GameObject effect;
    public AudioClip audioClip;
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
        if (col.gameObject.tag == "Reu")
        {
            StartCoroutine(DelayTime(col));
        }
    }
    IEnumerator DelayTime(Collider2D col)
    {
        Destroy(col.gameObject);
        transform.GetChild(dem).gameObject.SetActive(true);
        dem++;
        AudioManager.audioManager.PlaySingle(audioClip, false);
        // dem is not reset after this, so a sixth catch would show child 5 and run the ending
        // again.
        if (dem >= 5)
        {
            GameObject effectClone;
            effectClone = Instantiate(effect, transform.position, Quaternion.identity);
            Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
            banTayChiHo.SetActive(false);
            vot.GetComponent<Dragable2>().check2 = false;
            yield return new WaitForSeconds(0.5f);
            // The move starts half a second after the effect, and actionNext follows after the
            // 0.5-second move.
            iTween.MoveTo(vot, iTween.Hash("position", new Vector3(-6f, -1.99f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.5f);
            actionNext.SetActive(true);
        }
        yield return new WaitForSeconds(0.5f);
    }
}
