/*
 * While this object overlaps a Nuoc-tagged collider, matNa's alpha, not the collider's, rises by
 * 0.01 per physics step. At full alpha it ends the step through drag1, disables its own collider,
 * hides its first child and spawns an effect. DelayTime then slides the parent to local x -6 and
 * shows banTayNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class VoiHS_2 : MonoBehaviour
{
    public GameObject matNa;
    public Dragable2 drag1;
    public GameObject effect;
    public GameObject banTayNext;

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
            Color color = matNa.GetComponent<SpriteRenderer>().color;
            color.a += 0.01f;
            matNa.GetComponent<SpriteRenderer>().color = color;

            if (color.a >= 1f)
            {
                drag1.check2 = false;
                drag1.banTayNext.SetActive(false);
                // Turning off this object's collider ends the overlap, so the full-alpha block and
                // DelayTime run once.
                transform.GetComponent<CircleCollider2D>().enabled = false;
                transform.GetChild(0).gameObject.SetActive(false);
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                StartCoroutine(DelayTime());
            }
        }
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(transform.parent.gameObject, iTween.Hash("position", new Vector3(-6, transform.parent.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        yield return new WaitForSeconds(1f);
        banTayNext.SetActive(true);
    }
}
