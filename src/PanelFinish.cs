/*
 * After half a second shows sao1, then sao2 half a second later. After another half second it
 * shows sao3 only when Random.Range(0, 5), which yields 0 to 4, is at least 2: a 3-in-5 chance.
 */
using System;
using System.Collections;
using UnityEngine;

public class PanelFinish : MonoBehaviour
{
	public GameObject sao3;

	public GameObject sao1;

	public GameObject sao2;

	private void Start()
	{
		base.StartCoroutine(this.DelayTime());
	}

	private void Update()
	{
	}

	private IEnumerator DelayTime()
	{
		yield return new WaitForSeconds(0.5f);

		this.sao1.SetActive(true);
		yield return new WaitForSeconds(0.5f);

		this.sao2.SetActive(true);
		yield return new WaitForSeconds(0.5f);

		int random = UnityEngine.Random.Range(0, 5);
		if (random >= 2)
		{
			this.sao3.SetActive(true);
		}
	}
}
