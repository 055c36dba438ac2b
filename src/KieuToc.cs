/*
 * On click, plays a sound and swaps tocUon for mauToc and kieuToc. It then shrinks bar to zero
 * over half a second, hides bar's parent, and one second later shows actionNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class KieuToc : MonoBehaviour
{
    public GameObject kieuToc;
    public GameObject tocUon;
    public GameObject bar;
    public GameObject effect;
    public GameObject actionNext;
    public GameObject mauToc;
    public AudioClip audioClip;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnMouseDown()
    {
        AudioManager.audioManager.PlaySingle(audioClip, false);
        tocUon.SetActive(false);
        mauToc.SetActive(true);
        kieuToc.SetActive(true);
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        iTween.ScaleTo(bar, iTween.Hash("scale", new Vector3(0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        yield return new WaitForSeconds(0.5f);
        bar.transform.parent.gameObject.SetActive(false);

        // Invoke looks up NextStep by name; the 1 s delay plus the 0.5 s shrink puts actionNext
        // 1.5 s after the click.
        Invoke("NextStep", 1f);
    }

    public void NextStep()
    {
        actionNext.SetActive(true);
    }
}
