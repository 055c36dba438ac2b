/*
 * Grays the first two child sprites and disables the collider when the saved "Level"+myLevel value
 * equals currentLevel; otherwise it enables the collider.
 */
using UnityEngine;

public class LoadLevelChoose : MonoBehaviour
{
	public int myLevel;

	public GameObject hintTemple;

	private int currentLevel;

	private void Start()
	{
		// currentLevel is not assigned in this class, so it is 0. That is also what GetInt returns
		// for a missing key.
		if (PlayerPrefs.GetInt("Level" + this.myLevel) == this.currentLevel)
		{
			this.UpdateColor();
			if (base.GetComponent<Collider2D>() != null)
			{
				base.GetComponent<Collider2D>().enabled = false;
			}
		}
		else if (base.GetComponent<Collider2D>() != null)
		{
			base.GetComponent<Collider2D>().enabled = true;
		}
	}

	private void Update()
	{
	}

	private void UpdateColor()
	{
		base.transform.GetChild(0).GetComponent<SpriteRenderer>().color = Color.gray;
		base.transform.GetChild(1).GetComponent<SpriteRenderer>().color = Color.gray;
	}
}
