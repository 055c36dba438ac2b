/*
 * Alternates between two actions on each click, starting with DelayTime. DelayTime shows this
 * object's sprite and then an action hint. DelayTime1 hides the sprite and, after half a second,
 * shows banTayStart. Both hide child 0 first.
 */
using UnityEngine;
using System.Collections;

public class NapNuocXa : MonoBehaviour {


	public GameObject actionNext;
	public GameObject banTayStart;
	public GameObject actionNext1;
	public AudioClip audioClip;

	bool check;
	int dem;
	// Use this for initialization
	void Start () {
		check = true;
		dem = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		AudioManager.audioManager.PlaySingle(audioClip,false);
		if(check == true)
		{
			StartCoroutine(DelayTime());
			check = false;
		}
		else
		{
			StartCoroutine(DelayTime1());
			check = true;
		}

			
	}
		
	IEnumerator DelayTime()
	{
		this.transform.GetChild(0).gameObject.SetActive(false);
		this.transform.GetComponent<SpriteRenderer>().enabled = true; 
		yield return new WaitForSeconds(0.5f);
		// dem makes the first DelayTime show actionNext and every later one show actionNext1,
		// because dem stays at 2 after that.
		if(dem == 1)
		{
			actionNext.SetActive(true);
			dem = 2;
		}
		else if(dem == 2)
		{
			actionNext1.SetActive(true);
		}
		
	}

	IEnumerator DelayTime1()
	{
		this.transform.GetChild(0).gameObject.SetActive(false);
		this.transform.GetComponent<SpriteRenderer>().enabled = false; 
		yield return new WaitForSeconds(0.5f);
		banTayStart.SetActive(true);
	}
}
