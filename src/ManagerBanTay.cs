/*
 * Finds the highest level from 2 to 10 whose saved "Level"+i value equals i, then shows listBanTay
 * at that level minus one and hides entry 0. For example, a highest level of 5 shows index 4. If
 * no level matches, only entry 0 is shown.
 */
using UnityEngine;

public class ManagerBanTay : MonoBehaviour
{
	public GameObject[] listBanTay;

	private int maxValue;

	private void Start()
	{
		this.maxValue = 0;
		for (int i = 2; i < 11; i++)
		{
			if (PlayerPrefs.GetInt("Level" + i) == i)
			{
				this.maxValue = i;
			}
		}
		if (this.maxValue != 0)
		{
			this.listBanTay[this.maxValue - 1].SetActive(true);
			this.listBanTay[0].SetActive(false);
		}
		else
		{
			this.listBanTay[0].SetActive(true);
		}
	}

	private void Update()
	{
	}
}
