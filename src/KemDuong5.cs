/*
 * While a KemDuong-tagged sprite overlaps this object, its alpha rises each physics step and a
 * sound plays. At full alpha the step ends through this object's own Dragable2 and an effect
 * spawns. DelayTime then runs a timed chain: it slides this object to local x -6, starts the
 * sprite's Animator, spawns effect1, shrinks bar's first child and finally shows actionNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class KemDuong5 : MonoBehaviour
{
    public AudioClip audioClip;
    public GameObject effect;
    public GameObject actionNext;
    public GameObject bar;
    public GameObject effect1;
   
    void Start()
    {
       
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Each physics step in contact adds 0.01 alpha, so going from zero to full takes about 100 steps.
    /// </summary>
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "KemDuong")
        {
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            color.a += 0.01f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;

            AudioManager.audioManager.PlaySingle(audioClip, true);

            // The collider is disabled at full alpha so that later steps can't start DelayTime
            // again.
            if (color.a >= 1f)
            {
                transform.GetComponent<Dragable2>().check2 = false;
                transform.GetComponent<Dragable2>().banTayNext.SetActive(false);
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                // The collider is passed in so the coroutine can still reach the sprite's Animator
                // after the overlap has ended.
                StartCoroutine(DelayTime(col));
            }
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        yield return new WaitForSeconds(0.5f);
        // Each tween is followed by a wait equal to its time, so the steps run one after another.
        // The sequence is a 0.5 s pause, a 0.5 s slide, 2 s of animation, then effect1, a 0.5 s
        // pause and a 0.5 s shrink, so actionNext appears about 4 seconds after full alpha.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-6, transform.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        yield return new WaitForSeconds(0.5f);

        col.gameObject.GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(2f);

        GameObject effectClone = Instantiate(effect1, new Vector3(0, 0), Quaternion.identity);
        Destroy(effectClone, 5f);

        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(bar.transform.GetChild(0).gameObject, iTween.Hash("scale", new Vector3(0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        yield return new WaitForSeconds(0.5f);
        actionNext.SetActive(true);
    }
}
