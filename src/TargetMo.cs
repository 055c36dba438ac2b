/*
 * When an object tagged "Kem" enters this trigger, this script pulls it onto the target, shrinks
 * it away and moves the sequence on. The Animator triggers named by stringTrigger and
 * stringTrigger2 fire on nvChinh at the start and at the end, about 1.5 s apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TargetMo : MonoBehaviour
{
    public BatKem batKem;
    public GameObject actionNext;
    public AudioClip audioClip;
    public GameObject nvChinh;
    public string stringTrigger;
    public string stringTrigger2;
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
        if(col.gameObject.tag == "Kem")
        {
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        nvChinh.GetComponent<Animator>().SetTrigger(stringTrigger);
        // Counts one more arrival on batKem and clears its check flag.
        batKem.dem++;
        batKem.check = false;
        this.transform.GetChild(0).gameObject.SetActive(false);
        iTween.MoveTo(col.gameObject, iTween.Hash("position", this.transform.position,
                                                    "time", 0.5F,
                                                    "easetype", iTween.EaseType.linear,
                                                    "isLocal", true));
        AudioManager.audioManager.PlaySingle(audioClip, false);
        // Waits out the 0.5 s move before scaling, so the two tweens run back to back: move by 0.5
        // s, shrink by 1.5 s, then the closing trigger.
        yield return new WaitForSeconds(0.5F);
        iTween.ScaleTo(col.gameObject, iTween.Hash(
                "scale", new Vector3(0.0F, 0.0F),
                "time", 1.0F,
                "easetype", iTween.EaseType.linear,
                "isLocal", true));
        yield return new WaitForSeconds(1.0F);
        nvChinh.GetComponent<Animator>().SetTrigger(stringTrigger2);
        actionNext.SetActive(true);
        
    }
}
