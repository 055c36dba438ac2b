/*
 * Runs a scripted sequence on start. The object first slides into place. It then makes five
 * passes; in each, a looping sound plays and the child Animator runs for a 3-second move to the
 * right that reveals one text object. Each pass ends with a 1-second silent, still reposition.
 * After the last pass it spawns an effect, waits half a second, activates the next action object
 * and destroys itself. Each wait equals the iTween time of the move before it, so a step starts
 * only once the previous move has ended.
 */
using System;
using System.Collections;
using UnityEngine;

public class But : MonoBehaviour
{
	public GameObject text;

	public GameObject text1;

	public GameObject text2;

	public GameObject text3;

	public GameObject text4;

	public GameObject actionNext;

	public GameObject effect;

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
		// Positions are local ("isLocal" true), so the whole path is relative to the parent; this
		// opening 2-second move has no sound or animation.
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(0.265f, 0.823f),
			"time", 2f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(2f);

		// The clip loops until StopSingle is called with the same clip. GetChild(0) needs at least
		// one child, and that child needs an Animator, or this line throws.
		AudioManager.audioManager.PlaySingleLoop(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = true;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(2.114f, 0.751f),
			"time", 3f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		this.text.SetActive(true);
		yield return new WaitForSeconds(3f);

		// Sound and child animation are stopped before each 1-second reposition, so only the
		// rightward moves are animated and voiced.
		AudioManager.audioManager.StopSingle(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = false;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(-0.074f, -0.017f),
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(1f);

		AudioManager.audioManager.PlaySingleLoop(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = true;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(2.06f, -0.017f),
			"time", 3f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		this.text1.SetActive(true);
		yield return new WaitForSeconds(3f);

		AudioManager.audioManager.StopSingle(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = false;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(-0.03f, -0.356f),
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(1f);

		AudioManager.audioManager.PlaySingleLoop(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = true;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(2.283f, -0.356f),
			"time", 3f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		this.text2.SetActive(true);
		yield return new WaitForSeconds(3f);

		AudioManager.audioManager.StopSingle(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = false;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(-0.128f, -0.678f),
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(1f);

		AudioManager.audioManager.PlaySingleLoop(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = true;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(2.408f, -0.678f),
			"time", 3f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		this.text3.SetActive(true);
		yield return new WaitForSeconds(3f);

		AudioManager.audioManager.StopSingle(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = false;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(1.417f, -1.089f),
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		yield return new WaitForSeconds(1f);

		AudioManager.audioManager.PlaySingleLoop(this.audioClip);
		base.transform.GetChild(0).GetComponent<Animator>().enabled = true;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(2.069f, -1.089f),
			"time", 3f,
			"easetype", iTween.EaseType.linear,
			"isLocal", true));
		this.text4.SetActive(true);
		yield return new WaitForSeconds(3f);
		AudioManager.audioManager.StopSingle(this.audioClip);

		// The effect is placed at a fixed world position, not relative to this object, and is
		// removed after 5 seconds on its own timer.
		GameObject effectClone = UnityEngine.Object.Instantiate(this.effect, new Vector3(1.18f, 0.16f), Quaternion.identity);
		UnityEngine.Object.Destroy(effectClone, 5f);
		yield return new WaitForSeconds(0.5f);

		this.actionNext.SetActive(true);
		// actionNext is activated before this object is destroyed, because destroying it also ends
		// this coroutine.
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
