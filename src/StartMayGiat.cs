/*
 * Runs a one-time timed sequence on the first click; check is cleared at once, so later clicks do
 * nothing. The sequence plays sounds, triggers XaNuoc on nuoc, spins groupAo and triggers RutNuoc.
 * It shows actionNext about twelve seconds after the click (0.5 + 3 + 5.5 + 3).
 */
using UnityEngine;
using System.Collections;

public class StartMayGiat : MonoBehaviour {
	public GameObject groupAo;
	public GameObject actionNext;
	public GameObject nuoc;
	public AudioClip audioClip;
	public AudioClip audioClip1;
	public AudioClip audioClip2;



	bool check ;
	// Use this for initialization
	void Start () {
		check = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		if (check)
		{
			check = false;
			StartCoroutine(DelayTime());
		}
	}

	IEnumerator DelayTime()
	{
		AudioManager.audioManager.PlaySingle(audioClip,false);
			this.transform.GetChild(0).gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		AudioManager.audioManager.PlaySingle(audioClip1,false);
		nuoc.GetComponent<Animator>().SetTrigger("XaNuoc");
		yield return new WaitForSeconds(3f);
		AudioManager.audioManager.PlaySingle(audioClip2,false);
		// 3600 degrees is ten full turns over five seconds; the 5.5-second wait lets the spin
		// finish first.
		iTween.RotateTo(groupAo,iTween.Hash("rotation", new Vector3(0,0,3600),"time",5f ,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5.5f);
		AudioManager.audioManager.PlaySingle(audioClip1,false);
		nuoc.GetComponent<Animator>().SetTrigger("RutNuoc");
		yield return new WaitForSeconds(3f);
		actionNext.SetActive(true);
	}
}
