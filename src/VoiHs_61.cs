/*
 * Shows its second child while pressed and counts objects tagged "XaPhong" that it touches. The
 * twenty-first starts the finish: wait five seconds, stop dragging, hide the hint, spawn an
 * effect, slide to local x -6.26 and enable actionNext.
 */
using UnityEngine;
using System.Collections;

public class VoiHs_61 : MonoBehaviour {

	private int dem;
	public GameObject effect;
	public GameObject actionNext;



	// Use this for initialization
	void Start () {
		dem = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown()
	{
		transform.GetChild(1).gameObject.SetActive(true);
	}
	void OnMouseUp()
	{
		transform.GetChild(1).gameObject.SetActive(false);
	}
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.tag == "XaPhong")
		{
			dem ++;
			// Disabling the touched object's collider and stopping its particle loop keeps it from
			// being counted in later steps.
			col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
			col.gameObject.GetComponent<ParticleSystem>().loop = false;

			// The test uses ==, so the finish starts once, on exactly the 21st contact.
			if(dem == 21)
			{
				StartCoroutine(DelayTime());
			}
		}
	}

	IEnumerator DelayTime()
	{
		yield return new WaitForSeconds(5);
		GetComponent<Dragable2>().check2 = false;
		GetComponent<Dragable2>().banTayNext.SetActive(false);
		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-6.26f, transform.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
		yield return new WaitForSeconds(1);
		actionNext.SetActive(true);
	}
}
