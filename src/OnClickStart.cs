/*
 * A click destroys every object in listHoaQuaCat, fires "CuoiTuoi" on "NVChinh" and plays
 * audioClip. It hides child 0 after 0.2 seconds. Then it loops audioClip2 while mayXay's Animator
 * runs for five seconds. Last, it stops both, hides child 1 and activates actionNext, 5.2 seconds
 * after the click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnClickStart : MonoBehaviour {
    public GameObject[] listHoaQuaCat;
    public GameObject mayXay, actionNext;
    public AudioClip audioClip, audioClip2;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        for (int i = 0; i < listHoaQuaCat.Length; i++)
        {
            // Destroy runs at the end of the frame, so the items disappear after the frame of this
            // click.
            Destroy(listHoaQuaCat[i]);
        }
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        AudioManager.audioManager.PlaySingle(audioClip, false);
        yield return new WaitForSeconds(0.2f);
        transform.GetChild(0).gameObject.SetActive(false);

       AudioManager.audioManager.PlaySingleLoop(audioClip2);


        mayXay.transform.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(5f);

        AudioManager.audioManager.StopSingle(audioClip2);

        mayXay.transform.GetComponent<Animator>().enabled = false;
        transform.GetChild(1).gameObject.SetActive(false);



        actionNext.SetActive(true);
    }
}
