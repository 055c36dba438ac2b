/*
 * When an object tagged "Giay" enters this trigger, swaps giayOChan for giay, clears the dragged
 * object's Dragable2.check2, and hides its sprite and this object's first child. It then spawns a
 * five-second effect here and enables actionNext half a second later.
 */
using UnityEngine;
using System.Collections;

public class Chan : MonoBehaviour {
	public GameObject giay;
	public GameObject giayOChan;
	public GameObject actionNext;
	public GameObject effect;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Giay")
		{
			StartCoroutine(DelayTime(col));
		}

	}
	IEnumerator DelayTime(Collider2D col)
	{
		giayOChan.SetActive(false);
		giay.SetActive(true);
		col.gameObject.GetComponent<Dragable2>().check2 = false;
		col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		transform.GetChild(0).gameObject.SetActive(false);

		GameObject effectClone = Instantiate(effect, transform.position, Quaternion.identity);
		Destroy(effectClone, 5);

		yield return new WaitForSeconds(0.5f);
		actionNext.SetActive(true);
	}

}
