/*
 * While a "SuaTam"-tagged collider stays in contact, raises the alpha of the current vetSuaTam
 * sprite by 0.1 per physics step and plays a sound. A fully opaque spot moves the hint, and
 * drag1.banTayNext, on to the next entry. After the fourth spot it plays the effect, ends drag1's
 * drag and shows banTayChiTan two seconds later.
 */
using UnityEngine;

public class KemDuong : MonoBehaviour {

	public GameObject[] vetSuaTam;
	int dem;
	public Dragable1 drag1;
	public GameObject[] banTayNext;
	public GameObject banTayChiTan;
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

			if(color.a >= 1f && drag1.check2)
			{
				// dem runs from 0 to 3, so vetSuaTam and banTayNext each need at least four
				// entries.
				if( dem < 3)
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

	void OnTriggerExit2D()
	{

	}
}
