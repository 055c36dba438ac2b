/*
 * On start, slides this object to a local position over 2 seconds. It then shows keoDan with a
 * looping sound for 3 seconds, stops the sound, activates the next action and destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;

public class KeoDan : MonoBehaviour
{
	public GameObject keoDan;

	public GameObject actionNext;

	public AudioClip audioClip;

	private void Start()
	{
		base.StartCoroutine(this.DelayTime());
	}

	private void Update()
	{
	}

	private IEnumerator DelayTime()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(0.23f, 1.52f),
			"time", 2f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(2f);

		AudioManager.audioManager.PlaySingleLoop(this.audioClip);
		this.keoDan.SetActive(true);
		yield return new WaitForSeconds(3f);

		AudioManager.audioManager.StopSingle(this.audioClip);
		this.actionNext.SetActive(true);
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
