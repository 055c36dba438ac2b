/*
 * Counts entries of "XaPhong"-tagged colliders and plays a sound and that collider's particle
 * system on each one. On the 160th entry it ends drag1's drag and plays the effect and cheer, and
 * BanTayDelay shows banTayChiTan two seconds later.
 */
using UnityEngine;

public class MiengBotBien : MonoBehaviour {
	int dem;
	public Dragable1 drag1;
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

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "XaPhong")
		{
			
			AudioManager.audioManager.PlaySingle(audioClip,true);
			col.gameObject.GetComponent<ParticleSystem>().Play();
			dem ++;
			// Because == is used rather than >=, the finish runs only once; later entries only
			// play sound and particles.
			if(dem == 160)
			{
				drag1.check2 = false;
				GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
				Destroy (effectClone, 5f);
				GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
				Invoke("BanTayDelay",2f);

			}
		}
	}

	public void BanTayDelay()
	{
		banTayChiTan.SetActive(true);
	}
}
