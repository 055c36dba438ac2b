/*
 * Plays a fixed animation as soon as the object starts. It moves, tilts and returns in local
 * space, shows child 0 during the middle part and then vienKem, and activates actionNext at the
 * end. Each wait equals the length of the tween just started, so the steps run one after another.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThiaKem : MonoBehaviour
{
    public GameObject vienKem;
    public GameObject actionNext;
	// Use this for initialization
	void Start ()
    {
        StartCoroutine(DelayTime());
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    IEnumerator DelayTime()
    {
        // Timeline: at 1 s it reaches (-2.52, -0.68), tilts to 15° and back by 2 s, reaches
        // (-0.42, -0.35) by 3 s, tilts and resets by 4 s, exits to (6, -0.68) by 5 s, and then
        // actionNext activates.
        iTween.MoveTo(this.gameObject, iTween.Hash(
                "position", new Vector3(-2.52F, -0.68F),
                "time", 1.0F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(1.0F);
        iTween.RotateTo(this.gameObject, iTween.Hash(
                "rotation", new Vector3(0.0F, 0.0F, 15.0F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(0.5F);
        iTween.RotateTo(this.gameObject, iTween.Hash(
                "rotation", new Vector3(0.0F, 0.0F, 0.0F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(0.5F);
        this.transform.GetChild(0).gameObject.SetActive(true);
        iTween.MoveTo(this.gameObject, iTween.Hash(
                "position", new Vector3(-0.42F, -0.35F),
                "time", 1.0F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(1.0F);
        iTween.RotateTo(this.gameObject, iTween.Hash(
                "rotation", new Vector3(0.0F, 0.0F, 15.0F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(0.5F);
        // Swaps child 0 for vienKem at the peak of the second tilt.
        this.transform.GetChild(0).gameObject.SetActive(false);
        vienKem.SetActive(true);
        iTween.RotateTo(this.gameObject, iTween.Hash(
                "rotation", new Vector3(0.0F, 0.0F, 0.0F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(0.5F);
        iTween.MoveTo(this.gameObject, iTween.Hash(
                "position", new Vector3(6.0F, -0.68F),
                "time", 1.0F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(1.0F);
        actionNext.SetActive(true);
    }
}
