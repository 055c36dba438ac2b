/*
 * After contact with a "NuocHoaQua"-tagged trigger, shows the other object's sprite in place of
 * this one, clears check2, hides banTayNext and fires "VoTay" on "NVChinh". It loops audioClip for
 * five seconds, then stops it and destroys the other object. Last, it spawns a five-second effect
 * there and activates actionNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NuocHoaQua : MonoBehaviour {
    public GameObject actionNext, effect;
    public AudioClip audioClip;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "NuocHoaQua")
        {
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {
        col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        transform.GetComponent<SpriteRenderer>().enabled = false;

        transform.GetComponent<Dragable2>().check2 = false;
        transform.GetComponent<Dragable2>().banTayNext.SetActive(false);

        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");

        AudioManager.audioManager.PlaySingleLoop(audioClip);

        yield return new WaitForSeconds(5f);

        AudioManager.audioManager.StopSingle(audioClip);

        Destroy(col.gameObject);

        // Destroy takes effect at the end of the frame, so the destroyed object's position can
        // still be read here.
        GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
        Destroy(effectClone, 5);

        actionNext.SetActive(true);
    }
}
