/*
 * While a "SuaTam"-tagged collider stays in contact, adds 0.1 alpha per physics step to the
 * current vetSuaTam sprite and plays a sound. A fully opaque spot moves the hint, and
 * drag1.banTayNext, on to the next entry. After the third spot it plays the effect, ends drag1's
 * drag and shows banTayChiTan two seconds later.
 */
using UnityEngine;

public class SuaTam : MonoBehaviour {

	public GameObject[] vetSuaTam;
	public GameObject[] banTayNext;
	public GameObject banTayChiTan;
	public Dragable1 drag1;
	int dem;
	public GameObject effect;
	public AudioClip audioClip;
	public AudioClip audioClip1;

	// Use this for initialization
	void Start () {
		dem = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if(col.gameObject.tag == "SuaTam")
		{
			
			Color color = vetSuaTam[dem].GetComponent<SpriteRenderer>().color;
			color.a += 0.1f;
			vetSuaTam[dem].GetComponent<SpriteRenderer>().color = color;
			AudioManager.audioManager.PlaySingle(audioClip,true);
		
			// The check2 test stops the finish block from running again after drag1's drag has
			// been ended.
			if(color.a >= 1f && drag1.check2)
			{
				// dem runs from 0 to 2, so vetSuaTam and banTayNext each need at least three
				// entries.
				if( dem < 2)
				{
					
					banTayNext[dem].SetActive(false);
					dem ++;
					drag1.banTayNext = banTayNext[dem];
					banTayNext[dem].SetActive(true);

				}
				else
				{
					GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
					Destroy (effectClone, 5f);
					drag1.check2 = false;
					GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
					Invoke("BanTayDelay",2f);
				}
			}
		}
	}
	public void BanTayDelay()
	{
		banTayChiTan.SetActive(true);
	}

}
