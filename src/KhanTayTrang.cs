using UnityEngine;
using System.Collections;

/// <summary>
/// Towel that wipes off a mask tagged "MatNa" by lowering its alpha while in contact.
/// </summary>
public class KhanTayTrang : MonoBehaviour {

	public GameObject effect;
	public GameObject actionNext;
	public GameObject btnChupAnh;
	public AudioClip audioClip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.tag == "MatNa")
		{
			Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
			// Each physics step in contact removes 0.005 alpha, so a fully opaque mask clears in
			// about 200 steps.
			color.a -= 0.005f;
			col.gameObject.GetComponent<SpriteRenderer>().color = color;

			AudioManager.audioManager.PlaySingle(audioClip, true);

			// At zero alpha the mask collider is disabled, so this block runs once.
			if (color.a <= 0)
			{
				GetComponent<Dragable2>().check2 = false;
				GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
				Destroy(effectClone, 5);
				col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
				GetComponent<Dragable2>().banTayNext.SetActive(false);
				StartCoroutine(DelayTime());
				
			}
		}
	}

	IEnumerator DelayTime()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (-6.26f, transform.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
		yield return new WaitForSeconds(1);
		// Shows the photo button together with the next step.
		btnChupAnh.SetActive(true);
		actionNext.SetActive(true);
	}
}
