/*
 * When dragged onto a "NapNuocXa"-tagged collider, this object stops its own drag and plays a
 * timed sequence. It moves to a fixed point, tilts 90 degrees, then loops a sound and shows child
 * 1 for four seconds. It then stops the sound, tilts back, returns to (pX, pY) and shows
 * actionNext.
 */
using UnityEngine;
using System.Collections;

public class NuocXa : MonoBehaviour {

	public GameObject actionNext;
	/// <summary>
	/// pX and pY set where the object comes to rest at the end, because the sequence does not
	/// record its starting position.
	/// </summary>
	public float pX;
	public float pY;
	public AudioClip audioClip;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "NapNuocXa")
		{
			StartCoroutine(DelayTime(col));		
		}
	}

	IEnumerator DelayTime(Collider2D col)
	{
		transform.GetComponent<Dragable2>().check2 = false;
		iTween.MoveTo(this.gameObject,iTween.Hash("position", new Vector3(-0.1f,1.09f,0),"time",1,"easetype", iTween.EaseType.linear));
		// Each one-second wait matches the one-second tween before it, so the next tween starts
		// only after the previous one ends.
		yield return new WaitForSeconds(1);
		iTween.RotateTo(this.gameObject,iTween.Hash("rotation", new Vector3(0,0,90),"time",1,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		//Mo am thanh
		AudioManager.audioManager.PlaySingleLoop(audioClip);
		this.transform.GetChild(1).gameObject.SetActive(true);
		yield return new WaitForSeconds(4);
		//Tat am thanh
		AudioManager.audioManager.StopSingle(audioClip);
		this.transform.GetChild(1).gameObject.SetActive(false);
		iTween.RotateTo(this.gameObject,iTween.Hash("rotation", new Vector3(0,0,0),"time",1,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(this.gameObject,iTween.Hash("position", new Vector3(pX,pY,0),"time",1,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		actionNext.SetActive(true);

	}
}
