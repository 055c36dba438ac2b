/*
 * Reacts to two trigger tags on this Dragable2 object and locks the drag first in both cases.
 * Touching "TuLanh" tweens the object to a fixed local spot at 0.3 scale and activates actionNext
 * after a second. Touching "Target" hides tuLanh and brings the object to the target at 0.8 scale.
 * It then moves the object aside while batbot, sua and batNuocDau slide down to y -8.25, and
 * activates actionNext1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Xoong : MonoBehaviour
{
    public GameObject actionNext;
    public GameObject actionNext1;
    public GameObject batbot;
    public GameObject sua;
    public GameObject batNuocDau;
    public GameObject tuLanh;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "TuLanh")
        {
            // The two checks are independent, so a collider with either tag starts only its own
            // sequence.
            StartCoroutine(DelayTime(col));
        }
        if(col.gameObject.tag == "Target")
        {
            StartCoroutine(DelayTime1(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        this.transform.GetComponent<Dragable2>().check2 = false;
        // Move and scale start together and both last 0.5 s; the 1 s wait adds another half second
        // before actionNext.
        iTween.MoveTo(this.gameObject, iTween.Hash(
                "position", new Vector3(-2.705F, -0.57F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        iTween.ScaleTo(this.gameObject, iTween.Hash(
                "scale", new Vector3(0.3F, 0.3F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(1.0F);
        actionNext.SetActive(true);
    }

    IEnumerator DelayTime1(Collider2D col)
    {
        this.transform.GetComponent<Dragable2>().check2 = false;
        tuLanh.SetActive(false);
        // The goal is read from the target's transform at the moment the coroutine starts.
        iTween.MoveTo(this.gameObject, iTween.Hash(
                "position", col.gameObject.transform.position,
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        iTween.ScaleTo(this.gameObject, iTween.Hash(
                "scale", new Vector3(0.8F, 0.8F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(1.0F);
        iTween.MoveTo(this.gameObject, iTween.Hash(
                "position", new Vector3(-3.08F, -1.25F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        // Each of the three objects keeps its current x and tweens only its y, down to -8.25 over
        // 0.5 s.
        iTween.MoveTo(batbot, iTween.Hash(
            "position", new Vector3(batbot.transform.position.x, -8.25F),
            "time", 0.5F,
            "easetype", iTween.EaseType.linear,
            "isLocal", true));
        iTween.MoveTo(sua, iTween.Hash(
            "position", new Vector3(sua.transform.position.x, -8.25F),
            "time", 0.5F,
            "easetype", iTween.EaseType.linear,
            "isLocal", true));
        iTween.MoveTo(batNuocDau, iTween.Hash(
            "position", new Vector3(batNuocDau.transform.position.x, -8.25F),
            "time", 0.5F,
            "easetype", iTween.EaseType.linear,
            "isLocal", true));
        yield return new WaitForSeconds(0.5F);
        actionNext1.SetActive(true);
    }
}
