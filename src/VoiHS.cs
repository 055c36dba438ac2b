/*
 * Counts "XaPhong"-tagged colliders that enter and turns off each one's circle collider, so it
 * counts once, and its particle looping. On the nineteenth it destroys suaTam and vetBan. Five
 * seconds later DelayTime ends drag1's drag and plays the effect and cheer, and BanTayDelay shows
 * banTayChiTan two seconds after that.
 */
using UnityEngine;

public class VoiHS : MonoBehaviour {

	public Dragable1 drag1;
	public GameObject banTayChiTan;
	public GameObject vetBan;
	public GameObject suaTam;
	public GameObject effect;
	public AudioClip audioClip;
	int dem;
	// Use this for initialization
	void Start () {
		dem = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "XaPhong")
		{
				dem++;
				col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
				col.gameObject.GetComponent<ParticleSystem>().loop = false;
				if(dem == 19)
				{
					Destroy(suaTam);
					Destroy(vetBan);
					Invoke("DelayTime",5f);	
				}

		}
	}


	public void DelayTime()
	{
		drag1.check2 = false;
		GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
		Destroy (effectClone, 5f);
		GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
		Invoke("BanTayDelay",2f);
	}
	 
	public void BanTayDelay()
	{
		banTayChiTan.SetActive(true);
	}
}
