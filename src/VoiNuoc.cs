/*
 * Turns on a water flow when clicked. A looping sound starts, child 0 is hidden, and the Animator
 * runs while matNuoc scales to a y of 1.15 over 4 seconds. The sound and the Animator then stop,
 * and actionNext appears half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VoiNuoc : MonoBehaviour
{
    public GameObject matNuoc;
    public GameObject actionNext;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
    void OnMouseDown()
    {
        // Each click starts a new coroutine, so clicking again restarts the sound, animation and
        // scaling.
        StartCoroutine(DelayTime());
    }
    IEnumerator DelayTime()
    {
        AudioManager.audioManager.PlaySingleLoop(audioClip);
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetComponent<Animator>().enabled = true;
        // The x scale is copied from this object's localScale.x, not from matNuoc's; y goes to
        // 1.15 and z to 0.
        iTween.ScaleTo(matNuoc, iTween.Hash("scale", new Vector3(transform.localScale.x, 1.15f, 0), "time", 4, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(4.0f);
        AudioManager.audioManager.StopSingle(audioClip);
        transform.GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        actionNext.SetActive(true);
    }
}
