/*
 * Handles clicks in one of two modes chosen by check, and each click plays the sound first. With
 * check set, a click hides child 0, rotates child 1 to -180 degrees over two seconds and, after
 * 2.5 seconds, shows the next of three hints in order. Otherwise a click rotates this object back
 * to zero. The first two such clicks show banTayChiGio, and later ones slide gioDungChung to x = 6
 * and show panel1.
 */
using UnityEngine;
using System.Collections;

public class NapMayGiat : MonoBehaviour {


	public GameObject banTayChiGio;
	public GameObject banTayChiAoTrang;
	public GameObject banTayChiAoMau;
	public GameObject gioDungChung;
	public AudioClip audioClip;
	public GameObject panel1;

	/// <summary>
	/// step goes 1, 2, 3, 4; at 4 no branch matches, so further clicks in that mode only repeat the
	/// rotation.
	/// </summary>
	int step;
	int step1;
	public bool check;
	/// <summary>
	/// check1 stays true until step1 reaches 2, so the first two clicks in the non-check mode show
	/// banTayChiGio and the third click onward takes the else branch.
	/// </summary>
	bool check1;

	// Use this for initialization
	void Start () {
		step = 1;
		step1 = 0;
		check1 = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnMouseDown()
	{
		AudioManager.audioManager.PlaySingle(audioClip,false);
		if(check == true)
			StartCoroutine(DelayTime());
		else
			StartCoroutine(DelayTime1());
	}
	IEnumerator DelayTime()
	{
		this.transform.GetChild(0).gameObject.SetActive(false);
		iTween.RotateTo(this.transform.GetChild(1).gameObject,iTween.Hash("rotation", new Vector3(0,0,-180),"time",2,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.5f);

		if(step == 1)
		{
			banTayChiGio.SetActive(true);
			step = 2;
		}
		else if(step == 2)
		{
			banTayChiAoTrang.SetActive(true);
			step = 3;
		}
		else if(step == 3)
		{
			banTayChiAoMau.SetActive(true);
			step = 4;
		}
	}

	IEnumerator DelayTime1()
	{
		if(check1 == true)
		{
			this.transform.GetChild(0).gameObject.SetActive(false);
			iTween.RotateTo(this.gameObject,iTween.Hash("rotation", new Vector3(0,0,0),"time",2,"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(2.5f);
			banTayChiGio.SetActive(true);
			step1++;
			if(step1 == 2)
			{
				check1 = false;
			}
		}
		else
		{
			this.transform.GetChild(0).gameObject.SetActive(false);
			iTween.RotateTo(this.gameObject,iTween.Hash("rotation", new Vector3(0,0,0),"time",2,"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(2.5f);
			// Only x changes; the current y is kept, so the object slides sideways.
			iTween.MoveTo(gioDungChung,iTween.Hash("position", new Vector3(6,gioDungChung.transform.position.y,0),"time",0.5f,"easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			panel1.SetActive(true);
		}
	}
}
