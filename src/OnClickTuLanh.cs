/*
 * Handles clicks on this object. Every click fires the "VoTay" trigger on the object named
 * "NVChinh" and plays audioClip. The first click hides child 0, shows tuLanh and activates
 * actionNext 0.5 s later; each later click also shows xoong and unlocks its Dragable2 before
 * activating actionNext1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnClickTuLanh : MonoBehaviour
{
    public GameObject tuLanh;
    public GameObject actionNext;
    public GameObject actionNext1;
    public GameObject xoong;
    public GameObject banTayNext;
    private int dem;
    public AudioClip audioClip;

	// Use this for initialization
	void Start ()
    {
        dem = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnMouseDown()
    {
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");
        AudioManager.audioManager.PlaySingle(audioClip, false);
        if (dem == 0)
        {
            StartCoroutine(DelayTime());
            // dem only ever goes from 0 to 1, so every click after the first takes the DelayTime1
            // branch.
            dem++;
        }
        else if (dem == 1)
        {
            StartCoroutine(DelayTime1());
        }
    }

    IEnumerator DelayTime()
    {
        this.transform.GetChild(0).gameObject.SetActive(false);
        tuLanh.SetActive(true);
        yield return new WaitForSeconds(0.5F);
        actionNext.SetActive(true);
        
    }

    IEnumerator DelayTime1()
    {
        this.transform.GetChild(0).gameObject.SetActive(false);
        tuLanh.SetActive(true);
        xoong.SetActive(true);
        // Hands over the marker so Dragable2 can show and hide it during the drag, and the next
        // line sets check2 so dragging is allowed.
        xoong.GetComponent<Dragable2>().banTayNext = banTayNext;
        xoong.GetComponent<Dragable2>().check2 = true;
        yield return new WaitForSeconds(0.5F);
        actionNext1.SetActive(true);
    }
}
