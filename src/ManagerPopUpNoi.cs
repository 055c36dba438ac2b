/*
 * Shows a speaking popup: NvNoi plays audioClip on the music source, waits time seconds, shrinks
 * child 0 to nothing over 0.5 s, then activates actionNext, deactivates actionNext2 if it is set,
 * and destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ManagerPopUpNoi : MonoBehaviour
{
    public GameObject actionNext;
    public GameObject actionNext2;
    public float time;
    public AudioClip audioClip;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void NvNoi()
    {
        StartCoroutine(TalkNvDelay());
    }

    IEnumerator TalkNvDelay()
    {
        AudioManager.audioManager.PlayMusic(audioClip);
        yield return new WaitForSeconds(time);
        iTween.ScaleTo(this.transform.GetChild(0).gameObject, iTween.Hash(
                "scale", new Vector3(0.0F, 0.0F, 0.0F),
                "time", 0.5F,
                "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5F);
        actionNext.SetActive(true);
        if (actionNext2 != null)
        {
            actionNext2.SetActive(false);
        }
        // Comes last, so destroying the object, which also stops this coroutine, cuts no step
        // short.
        Destroy(gameObject);
    }
}
