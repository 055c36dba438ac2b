/*
 * Counts entries by XaPhong-tagged colliders, with a sound and a particle play for each. The
 * eightieth clears check2 on drag1, hides its banTayNext, spawns an effect and starts DelayTime.
 * DelayTime slides the parent to local x 6 and then shows banTayChiTan.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class KeoXit : MonoBehaviour
{
    /// <summary>
    /// Not set in Start; as an int field it starts at 0, so the first entry makes it 1.
    /// </summary>
    private int dem;
    public Dragable2 drag1;
    public GameObject banTayChiTan;
    public GameObject effect;
    public AudioClip audioClip;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "XaPhong")
        {
            AudioManager.audioManager.PlaySingle(audioClip, true);
            col.gameObject.GetComponent<ParticleSystem>().Play();
            dem++;

            if (dem == 80)
            {
                drag1.check2 = false;
                drag1.banTayNext.SetActive(false);
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                StartCoroutine(DelayTime());
            }
        }
    }

    IEnumerator DelayTime()
    {
        iTween.MoveTo(transform.parent.gameObject, iTween.Hash("position", new Vector3(6, transform.parent.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        yield return new WaitForSeconds(0.5f);
        banTayChiTan.SetActive(true);
    }
}
