/*
 * Takes in dragged "AoGap"-tagged items. For each one, DelayTime shows this object's child at
 * index dem instead of child 0, stops the item's drag, hides its sprite and plays an effect. After
 * half a second it shows the next hint or, at the end, finishJob.
 */
using UnityEngine;
using System.Collections;

public class KhanGapTrenBa : MonoBehaviour {

	public GameObject[] banTayNext;
	int dem;
	public GameObject effect;
	public GameObject finishJob;

	// Use this for initialization
	void Start () {
		dem = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "AoGap")
		{

			StartCoroutine(DelayTime(col));
		}

	}

	IEnumerator DelayTime(Collider2D col)
	{
		this.transform.GetChild(dem).gameObject.SetActive(true);
		this.transform.GetChild(0).gameObject.SetActive(false);
		col.gameObject.GetComponent<Dragable2>().check2 = false;
		col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		//Ngoi sao phat sang
		GameObject effectClone = Instantiate (effect, transform.position, Quaternion.identity);
		Destroy (effectClone, 5f);

		yield return new WaitForSeconds(0.5f);
		// dem starts at 1, so the first five items show banTayNext[1] to [5], and the sixth shows
		// finishJob.
		if(dem < 6)
		{
			banTayNext[dem].SetActive(true);
			dem++;
		}
		else
		{
			finishJob.SetActive(true);
		}
	}

}
