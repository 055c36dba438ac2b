/*
 * Clicking copies this object's sprite onto kieuToc and shrinks bar to zero over half a second. It
 * then disables bar's parent and enables actionNext one second later through NextStep.
 */
using UnityEngine;
using System.Collections;

public class MauToc : MonoBehaviour {

	public GameObject kieuToc;
	public GameObject bar;
	public GameObject effect;
	public GameObject actionNext;

	public AudioClip audioClip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		AudioManager.audioManager.PlaySingle(audioClip, true);
		kieuToc.GetComponent<SpriteRenderer>().sprite = transform.GetComponent<SpriteRenderer>().sprite;
		StartCoroutine(DelayTime());
	}

	IEnumerator DelayTime()
	{
		iTween.ScaleTo (bar, iTween.Hash ("scale", new Vector3 (0, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
		yield return new WaitForSeconds(0.5f);
		// The parent is hidden only after the 0.5 s wait, so the shrink tween can play before it
		// disappears.
		bar.transform.parent.gameObject.SetActive(false);
		Invoke ("NextStep", 1f);
	}

	public void NextStep()
	{
		actionNext.SetActive(true);
	}
}
