/*
 * Clicking hides the panel and calls PlaySingle with no clip. Talk plays three clips in turn with
 * fixed gaps of 10.9, 12.8 and 9.4 seconds, then hides the panel.
 */
using System.Collections;
using UnityEngine;

public class ManagerBar : MonoBehaviour
{
	public GameObject panel;

	public AudioClip audioClip;

	public AudioClip audioClip1;

	public AudioClip audioClip2;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void OnMouseDown()
	{
		this.panel.SetActive(false);
		AudioManager.audioManager.PlaySingle(null, false);
	}

	public void Talk()
	{
		base.StartCoroutine(this.DelayTime());
	}

	private IEnumerator DelayTime()
	{
		AudioManager.audioManager.PlaySingle(this.audioClip, false);
		// The gaps are constants, not clip lengths, so swapping a clip means changing its wait
		// too.
		yield return new WaitForSeconds(10.9f);

		AudioManager.audioManager.PlaySingle(this.audioClip1, false);
		yield return new WaitForSeconds(12.8f);

		AudioManager.audioManager.PlaySingle(this.audioClip2, false);
		yield return new WaitForSeconds(9.4f);

		this.panel.SetActive(false);
	}
}
