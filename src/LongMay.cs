/*
 * Each "LongMay"-tagged collider that enters plays a sound, spawns a longMayRung copy at its place
 * for five seconds and is destroyed, which also stops it from being counted twice. The tenth
 * removal hides drag2's current hint, ends the drag and plays the effect and cheer. One second
 * later, ActionNext shows duaChuot.
 */
using UnityEngine;
using System.Collections;

public class LongMay : MonoBehaviour {

	public GameObject longMayRung;
	int dem;
	public Dragable1 drag2;
	public GameObject duaChuot;
	public GameObject effect;
	public AudioClip audioClip;
	public AudioClip audioClip1;
	public AudioClip audioClip2;
	// Use this for initialization
	void Start () {
		dem  = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "LongMay")
		{
			AudioManager.audioManager.PlaySingle(audioClip,false);
			GameObject longMayRungClone =  Instantiate (longMayRung, col.gameObject.transform.position,Quaternion.identity);
			Destroy (longMayRungClone, 5f);
			Destroy(col.gameObject);
			dem ++;
			if(dem >= 10)
			{
				StartCoroutine(DelayTime());
			}

		}
	}

	IEnumerator DelayTime()
	{
		// drag2.banTayNext must already refer to an object by the tenth removal, since it is used
		// here without a check.
		drag2.banTayNext.SetActive(false);
		drag2.check2 = false;
		GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
		Destroy (effectClone, 5f);
		GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
		Invoke("ActionNext",1f);
		yield return new WaitForSeconds(0.5f);
	}

	public void ActionNext()
	{
		duaChuot.SetActive(true);
	}
}
