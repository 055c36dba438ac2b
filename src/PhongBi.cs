/*
 * Runs when this object enters a trigger tagged "HomThu". It turns off check2 on its Dragable2,
 * then moves and rotates to a fixed point and drops while shrinking to a tenth. Next it spawns an
 * effect on the other object, and that object slides to x = -6. Finally it plays "VoTay" and a
 * sound, then activates the next action 1.5 seconds later. Each wait matches the tween time before
 * it.
 */
using System;
using System.Collections;
using UnityEngine;

public class PhongBi : MonoBehaviour
{
	public GameObject effect;

	public GameObject actionNext;

	public AudioClip audioClip;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "HomThu")
		{
			base.StartCoroutine(this.DelayTime(col));
		}
	}

	private IEnumerator DelayTime(Collider2D col)
	{
		base.transform.GetComponent<Dragable2>().check2 = false;
		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(-2.618f, 0.432f, 0f),
			"time", 0.5f,
			"easetype", iTween.EaseType.linear));
		iTween.RotateTo(base.gameObject, iTween.Hash(
			"rotation", new Vector3(0f, 0f, 90f),
			"time", 0.5f,
			"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(base.gameObject, iTween.Hash(
			"position", new Vector3(-2.618f, -1.017f, 0f),
			"time", 0.5f,
			"easetype", iTween.EaseType.linear));
		iTween.ScaleTo(base.gameObject, iTween.Hash(
			"scale", new Vector3(0.1f, 0.1f, 0f),
			"time", 0.5f,
			"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		GameObject effectClone = UnityEngine.Object.Instantiate(this.effect, col.gameObject.transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(effectClone, 5f);
		yield return new WaitForSeconds(1f);

		iTween.MoveTo(col.gameObject, iTween.Hash(
			"position", new Vector3(-6f, col.gameObject.transform.position.y, 0f),
			"time", 0.5f,
			"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");
		// SetParent keeps the world position by default. This object therefore stays where its
		// shrink ended, not where the other object went, and only follows that object's later
		// moves.
		base.transform.SetParent(col.gameObject.transform);
		AudioManager.audioManager.PlaySingle(this.audioClip, false);
		yield return new WaitForSeconds(1.5f);

		this.actionNext.SetActive(true);
	}
}
