/*
 * While a Nuoc-tagged sprite overlaps, its alpha falls by 0.005 per physics step and a sound
 * plays. At zero it ends the step through drag2, spawns an effect, disables the sprite's collider
 * and starts DelayTime. After half a second DelayTime slides the parent to local x -6 and shows
 * finishJob.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class KhanLau_51 : MonoBehaviour
{
    public Dragable2 drag2;
    public GameObject effect;
    public GameObject finishJob;
    public GameObject bar;
    public AudioClip audioClip;
    void Start()
    {
       
    }

    void Update()
    {
       
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Nuoc")
        {
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            color.a -= 0.005f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;

            AudioManager.audioManager.PlaySingle(audioClip, true);

            if (color.a <= 0f)
            {
                drag2.check2 = false;
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                col.gameObject.GetComponent<CircleCollider2D>().enabled = false;

                drag2.banTayNext.SetActive(false);
                StartCoroutine(DelayTime());
            }
        }
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(transform.parent.gameObject, iTween.Hash("position", new Vector3(-6, transform.parent.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        // finishJob is shown as the slide starts, not after its half-second tween, since nothing
        // waits on the tween.
        finishJob.SetActive(true);
    }
}
