/*
 * When this object enters a VienDa-tagged collider, the target's sprite is shown, this object's
 * sprite is hidden and its own Dragable2 is stopped. DelayTime then follows one of two paths set
 * by type. Nomarl spawns an effect and shows banTayNext after half a second. End moves vienDa into
 * place, shows dongHo for ten seconds, then hides dongHo, kemDuong and vienDaTrenLung before
 * spawning an effect and showing banTayNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class VienDa : MonoBehaviour
{
    public enum Type
    {
        Nomarl,
        End
    }
    public Type type;
    public GameObject banTayNext;
    public GameObject vienDa;
    public GameObject dongHo;
    public GameObject effect;
    public GameObject kemDuong;
    public GameObject vienDaTrenLung;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "VienDa")
        {
            col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            transform.GetComponent<Dragable2>().check2 = false;
            transform.GetComponent<Dragable2>().banTayNext.SetActive(false);
            transform.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        if(type == Type.Nomarl)
        {
            // The Nomarl effect spawns at the target's position, while End spawns its effect at
            // the origin.
            GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
            Destroy(effectClone, 5f);

            yield return new WaitForSeconds(0.5f);
            banTayNext.SetActive(true);
        }
        else if(type == Type.End)
        {
            iTween.MoveTo(vienDa, iTween.Hash("position", new Vector3(-2.31f, -4.36f), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
            yield return new WaitForSeconds(0.5f);

            // With the half-second move, the ten-second wait and the last half-second wait, End
            // shows banTayNext about 11 seconds after the drop.
            dongHo.SetActive(true);

            yield return new WaitForSeconds(10f);
            dongHo.SetActive(false);
            kemDuong.SetActive(false);
            vienDaTrenLung.SetActive(false);

            GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
            Destroy(effectClone, 5f);
            yield return new WaitForSeconds(0.5f);
            banTayNext.SetActive(true);
        }
    }
}
