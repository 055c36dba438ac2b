using UnityEngine;

/// <summary>
/// Wipes off cream; every step fades all spots by 0.005, about 200 steps from full.
/// </summary>
public class MiengTanMat : MonoBehaviour {

	public GameObject[] vetSuaTam; 
	public Dragable1 drag1;
	public GameObject banTayChiTan;
	public GameObject effect;
	public AudioClip audioClip;
	public AudioClip audioClip1;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay2D(Collider2D col)
	{
		// drag1.check2 is cleared when the step ends, so later steps while overlapping do nothing.
		if(col.gameObject.tag == "CheckKemDuong" && drag1.check2)
		{
			for(int i = 0; i < vetSuaTam.Length; i++)
			{

				Color color = vetSuaTam[i].GetComponent<SpriteRenderer>().color;
				color.a -= 0.005f;
				vetSuaTam[i].GetComponent<SpriteRenderer>().color = color;
				AudioManager.audioManager.PlaySingle(audioClip,true);

				// The first spot reaching zero ends the step.
				if(color.a <= 0f)
				{
					drag1.check2 = false;
					GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
					Destroy (effectClone, 5f);
					GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
					Invoke("BanTayDelay",2f);
					// break stops the other spots being faded past this point in the same step.
					break;
				}

			}
		}


	}
	public void BanTayDelay()
	{
		banTayChiTan.SetActive(true);
	}

}
