/*
 * Activates each tick 0.5 seconds after the previous one, starting at zero. The last tick's
 * coroutine then waits one second, shows the panel and hides this object's parent.
 */
using System.Collections;
using UnityEngine;

public class PopupTick : MonoBehaviour
{
	public GameObject[] tick;

	public GameObject panel;

	private void Start()
	{
		this.ShowTick();
	}

	private void ShowTick()
	{
		float delay = 0f;
		for (int i = 0; i < this.tick.Length; i++)
		{
			base.StartCoroutine(this._wait(delay, this.tick[i]));
			delay += 0.5f;
		}
	}

	private IEnumerator _wait(float time, GameObject obj)
	{
		yield return new WaitForSeconds(time);

		obj.SetActive(true);
		// Only the last delay meets this test. For example, with 4 ticks the delays are 0, 0.5, 1
		// and 1.5, and only 1.5 reaches 0.5 × 3.
		if (time >= 0.5f * (this.tick.Length - 1))
		{
			yield return new WaitForSeconds(1f);

			this.panel.SetActive(true);
			base.transform.parent.gameObject.SetActive(false);
		}
	}
}
