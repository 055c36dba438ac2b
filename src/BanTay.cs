/*
 * Counts entries by XaPhong-tagged colliders, playing each one's particles and a sound. At
 * checkDem it ends the step through drag2 and spawns a five-second effect. It then starts
 * DelayTime, which bounces banTay away and then shows banTayChiTan.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class BanTay : MonoBehaviour
{
    public Dragable2 drag2;
    private int dem;
    public GameObject effect;
    public GameObject banTayChiTan;
    public GameObject banTay;
    public int checkDem;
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
            col.gameObject.GetComponent<ParticleSystem>().Play();
            dem++;
            
            AudioManager.audioManager.PlaySingle(audioClip, true);

            // Equality means only the entry that brings dem to checkDem finishes the step. Later
            // entries only keep counting, and a checkDem of zero or less never matches.
            if (dem == checkDem)
            {
                drag2.check2 = false;
                drag2.banTayNext.SetActive(false);
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                StartCoroutine(DelayTime());
            }
        }
    }

    IEnumerator DelayTime()
    {
        iTween.MoveTo(banTay, iTween.Hash("position", new Vector3(6, -6), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        banTayChiTan.SetActive(true);
    }
}
