using UnityEngine;
using System.Collections;

/// <summary>
/// Shower that fills water marks tagged "VetNuoc"; its second child shows only while the mouse is
/// held.
/// </summary>
public class VoiHS_6 : MonoBehaviour {
	public GameObject effect;
	public GameObject actionNext;
	// Use this for initialization
	void Start () {
	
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

	/// <summary>
	/// Each physics step over a mark adds 0.005 alpha, so a mark fills in about 200 steps.
	/// </summary>
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.tag == "VetNuoc")
		{
			Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
			color.a += 0.005f;
			col.gameObject.GetComponent<SpriteRenderer>().color = color;
			if (color.a >= 1)
			{
				GetComponent<Dragable2>().check2 = false;
				GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
				Destroy(effectClone, 5);
				// Disabling the mark's collider ends the contact, so completion runs once per mark.
				col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
				GetComponent<Dragable2>().banTayNext.SetActive(false);
				StartCoroutine(DelayTime());


			}
		}
	}

	IEnumerator DelayTime()
	{
		// Slides the tool off to x = -6.26 in local space, keeping its height.
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-6.26f, transform.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
		yield return new WaitForSeconds(1);
		actionNext.SetActive(true);
	}
}
