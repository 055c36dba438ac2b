/*
 * Takes in dragged "GroupAoTrang"-tagged items. For each one, DelayTime hides the item and stops
 * its drag, shows this object's child at index dem in place of child 0, and plays an effect. Half
 * a second later it shows the next hint. After the fifth item it instead removes the Rigidbody2D,
 * slides gioTrang to a fixed point and shows banTayChiNapMayGiat.
 */
using UnityEngine;
using System.Collections;

public class GroupAoTrang : MonoBehaviour {
	
	public GameObject[] listBanTayNext;
	int dem;
	public GameObject banTayChiNapMayGiat;
	public GameObject gioTrang;
	public GameObject effect;


	// Use this for initialization
	void Start () {
		dem = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "GroupAoTrang")
		{

			StartCoroutine(DelayTime(col));
		}

	}

	IEnumerator DelayTime(Collider2D col)
	{
		
		col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
		this.transform.GetChild(dem).gameObject.SetActive(true);
		this.transform.GetChild(0).gameObject.SetActive(false);
		col.gameObject.GetComponent<Dragable2>().check2 = false;
		col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
		//Ngoi sao phat sang
		GameObject effectClone = Instantiate (effect, transform.position, Quaternion.identity);
		Destroy (effectClone, 5f);

		yield return new WaitForSeconds(0.5f);
		// dem starts at 1, so items one to four show listBanTayNext[1] to [4] and the fifth takes
		// the else branch; index 0 of the list is not used here.
		if(dem < 5)
		{
			
			listBanTayNext[dem].SetActive(true);
			dem++;
		}
		else
		{
			Destroy(transform.GetComponent<Rigidbody2D>());
			iTween.MoveTo(gioTrang,iTween.Hash("position", new Vector3(-6,-1.99f,0),"time",0.5f,"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			banTayChiNapMayGiat.SetActive(true);
			dem = 0;
		}


		
	}
}
