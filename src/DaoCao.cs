/*
 * Counts XaPhong-tagged colliders that enter, playing a sound and hiding longChan on each. The
 * tenth starts DelayTime, which after four seconds ends the step through drag2, spawns an effect
 * and slides the parent off to local x -6. A second later it shows actionNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class DaoCao : MonoBehaviour
{
    private int dem;
    public Dragable2 drag2;
    public GameObject effect;
    public GameObject actionNext;
    public GameObject longChan;
    public AudioClip audioClip;
    void Start()
    {
        dem = 0;
    }

    void Update()
    {
      
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "XaPhong")
        {
            AudioManager.audioManager.PlaySingle(audioClip, true);
            longChan.SetActive(false);
            dem++;
            // Disabling the entering collider means each XaPhong object counts once, and stopping
            // its particle loop leaves its current emission to finish.
            col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
            col.gameObject.GetComponent<ParticleSystem>().loop = false;

            if (dem == 10)
            {
                StartCoroutine(DelayTime());
            }
        }
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(4f);

        
        drag2.check2 = false;
        drag2.banTayNext.SetActive(false);
        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
        Destroy(effectClone, 5f);
        iTween.MoveTo(transform.parent.gameObject, iTween.Hash("position", new Vector3(-6, transform.parent.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        yield return new WaitForSeconds(1f);
        actionNext.SetActive(true);
    }
}
