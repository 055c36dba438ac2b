/*
 * When this dragged object touches a "Khan"-tagged collider, DelayTime stops its drag, hides its
 * sprite, swaps the target's child 0 for child 1 and plays an effect at the target. Half a second
 * later it shows actionNext. With check set, it also hides actionNext after four seconds and shows
 * actionNext1.
 */
using UnityEngine;
using System.Collections;

public class KhanTam : MonoBehaviour {

	public GameObject actionNext;
	public GameObject actionNext1;
	/// <summary>
	/// Set in the Inspector; it chooses whether actionNext is later replaced by actionNext1.
	/// </summary>
	public bool check;
	public GameObject effect;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Khan")
		{
			StartCoroutine(DelayTime(col));
		}
	}

	IEnumerator DelayTime(Collider2D col)
	{
		transform.GetComponent<Dragable2>().check2 = false;
		transform.GetComponent<SpriteRenderer>().enabled = false;
		col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
		col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		//Ngoi sao phat sang
		GameObject effectClone = Instantiate (effect, col.gameObject.transform.position, Quaternion.identity);
		Destroy (effectClone, 5f);
		yield return new WaitForSeconds(0.5f);
		if(check == false)
		{
			actionNext.SetActive(true);
		}
		else
		{
			actionNext.SetActive(true);
			yield return new WaitForSeconds(4f);
			actionNext.SetActive(false);
			actionNext1.SetActive(true);
		}
		
	}
}
