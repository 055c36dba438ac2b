/*
 * On click, hides the first child and shrinks the bar to zero over one second. It then shows
 * bucthu and the pop-up and deactivates the bar's parent.
 */
using System.Collections;
using UnityEngine;

public class ClickButThu : MonoBehaviour
{
	public GameObject bar;

	public GameObject bucthu;

	public GameObject popUp;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		base.StartCoroutine(this.DelayTime());
	}

	private IEnumerator DelayTime()
	{
		base.transform.GetChild(0).gameObject.SetActive(false);
		iTween.ScaleTo(this.bar, iTween.Hash(
			"scale", new Vector3(0f, 0f, 0f),
			"time", 1,
			"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);

		this.bucthu.SetActive(true);
		this.popUp.SetActive(true);
		// Deactivating the parent also hides the bar, which is already at zero scale by now.
		this.bar.transform.parent.gameObject.SetActive(false);
	}
}
