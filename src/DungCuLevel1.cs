/*
 * When an object tagged "VatDung" enters this trigger, shows that object's sprite and hides this
 * one. It also turns off check2 on this object's Dragable, spawns a 5-second effect there and sets
 * "VoTay" on the NVChinh Animator. Half a second later it activates the next action.
 */
using System;
using System.Collections;
using UnityEngine;

public class DungCuLevel1 : MonoBehaviour
{
	public GameObject actionNext;

	public GameObject effect;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter2D(Collider2D col)
	{
		// Other tags are ignored. Each matching entry starts a new coroutine, so a second entry
		// repeats the whole sequence.
		if (col.gameObject.tag == "VatDung")
		{
			base.StartCoroutine(this.DelayTime(col));
		}
	}

	private IEnumerator DelayTime(Collider2D col)
	{
		col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		base.transform.GetComponent<SpriteRenderer>().enabled = false;
		base.transform.GetComponent<Dragable>().check2 = false;
		GameObject effectClone = UnityEngine.Object.Instantiate(this.effect, col.gameObject.transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(effectClone, 5f);
		GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("VoTay");
		yield return new WaitForSeconds(0.5f);

		this.actionNext.SetActive(true);
	}
}
