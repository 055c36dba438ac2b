/*
 * After contact with a "Xoong"-tagged trigger, hides every object in listVisible and shows honHop.
 * It also hides this sprite and banTayNext, then loops audioClip for seven seconds. After that it
 * stops the sound, hides honHop and spawns an effect copy at the touched object. actionNext is
 * activated 8 seconds after contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoKhuay : MonoBehaviour {

    public GameObject[] listVisible;
    public GameObject honHop, actionNext, effect;
    public AudioClip audioClip;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Xoong")
        {
            StartCoroutine(DelayTime(col));
        }
    }

    IEnumerator DelayTime(Collider2D col)
    {

        for (int i = 0; i < listVisible.Length; i++)
        {
            listVisible[i].SetActive(false);
        }

        honHop.SetActive(true);

        transform.GetComponent<Dragable2>().check2 = false;
        transform.GetComponent<Dragable2>().banTayNext.SetActive(false);
        transform.GetComponent<SpriteRenderer>().enabled = false;

        AudioManager.audioManager.PlaySingleLoop(audioClip);

        yield return new WaitForSeconds(7f);

        AudioManager.audioManager.StopSingle(audioClip);

        honHop.SetActive(false);

        GameObject effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
        // A delayed Destroy removes the clone after 5 seconds, whether or not this coroutine is
        // still running.
        Destroy(effectClone, 5);

        yield return new WaitForSeconds(1f);

        actionNext.SetActive(true);
    }
}
