/*
 * When this object touches a "QuaDau"-tagged trigger, it plays audioClip, clears drag1's check2,
 * hides its banTayNext, shows dauTayBo and hides the touched object. Half a second later it
 * activates dao and destroys this object's parent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dao : MonoBehaviour {

    public Dragable1 drag1;
    public GameObject dauTayBo, dao;
    public AudioClip audioClip;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "QuaDau")
        {
            AudioManager.audioManager.PlaySingle(audioClip, false);

            drag1.check2 = false;
            drag1.banTayNext.SetActive(false);
            dauTayBo.SetActive(true);
            col.gameObject.SetActive(false);
            StartCoroutine(DelayTime());
        }
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5f);

        dao.SetActive(true);

        // Destroying the parent also removes this object, since it is a child of that parent.
        Destroy(transform.parent.gameObject);
    }
}
