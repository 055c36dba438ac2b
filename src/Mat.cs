/*
 * Reacts to two tagged objects entering its trigger: "Kinh" turns on kinh and "Mu" turns on mu.
 * Either way the dragged object's Dragable2.check2 is cleared, its sprite is hidden, this object's
 * first child is hidden and a five-second effect spawns here.
 */
using UnityEngine;
using System.Collections;

public class Mat : MonoBehaviour {
	public GameObject kinh;
	public GameObject mu;
	public GameObject actionNext;
	public GameObject actionNext1;
	public GameObject effect;
	public GameObject nv1;
	public GameObject nv2;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Kinh")
		{
			StartCoroutine(DelayTime(col));
		}
		if (col.gameObject.tag == "Mu")
		{
			StartCoroutine(DelayTime1(col));
		}
	}
	/// <summary>
	/// Half a second after the effect spawns, actionNext is enabled.
	/// </summary>
	IEnumerator DelayTime(Collider2D col)
	{
		kinh.SetActive(true);
		col.gameObject.GetComponent<Dragable2>().check2 = false;

		col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		transform.GetChild(0).gameObject.SetActive(false);

		GameObject effectClone = Instantiate(effect, transform.position, Quaternion.identity);
		Destroy(effectClone, 5);

		yield return new WaitForSeconds(0.5f);
		actionNext.SetActive(true);
	}

	/// <summary>
	/// After one second, nv1 slides for half a second to local x 6, keeping its local y. nv2
	/// appears once that move has had time to finish.
	/// </summary>
	IEnumerator DelayTime1(Collider2D col)
	{
		mu.SetActive(true);
		col.gameObject.GetComponent<Dragable2>().check2 = false;
		
		col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		transform.GetChild(0).gameObject.SetActive(false);
		
		GameObject effectClone = Instantiate(effect, transform.position, Quaternion.identity);
		Destroy(effectClone, 5);
		
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (nv1, iTween.Hash ("position", new Vector3 (6, nv1.transform.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
		yield return new WaitForSeconds(0.5f);
		nv2.SetActive(true);
	}
}
