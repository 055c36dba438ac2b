/*
 * A click plays audioClip, swaps xoong for dongHo and hides child 0 and the parent object. Four
 * seconds later, NextAction starts audioClip1 as music, hides dongHo and shows actionNext.
 */
using UnityEngine;

public class OnClickCanhTu : MonoBehaviour {

    public GameObject xoong, dongHo, actionNext;
    public AudioClip audioClip, audioClip1;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        AudioManager.audioManager.PlaySingle(audioClip, false);

        xoong.SetActive(false);
        dongHo.SetActive(true);
        transform.GetChild(0).gameObject.SetActive(false);
        Invoke("NextAction", 4);
        transform.parent.gameObject.SetActive(false);
    }

    public void NextAction()
    {
        AudioManager.audioManager.PlayMusic(audioClip1);

        dongHo.SetActive(false);
        actionNext.SetActive(true);
    }
}
