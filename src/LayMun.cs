using UnityEngine;
using System.Collections;

/// <summary>
/// Removes pimples by fading each one 0.02 per step, about 50 steps each.
/// </summary>
public class LayMun : MonoBehaviour {

	int dem;
	public GameObject[] listChiMun;
	public Dragable1 drag2;
	public GameObject tiaLongMay;
	public GameObject effect;
	public AudioClip audioClip;
	public AudioClip audioClip1;
	public AudioClip audioClip3;

	// Use this for initialization
	void Start () {
		dem = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if(col.gameObject.tag == "Mun")
		{
			
			Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
			color.a -= 0.02f;
			col.gameObject.GetComponent<SpriteRenderer>().color = color;
			if(color.a <= 0)
			{
				AudioManager.audioManager.PlaySingle(audioClip,false);
				// Destroying the faded pimple stops further stay events for it; Destroy waits for the
				// frame's end, so its collider is turned off for the physics steps left in this frame.
				Destroy(col.gameObject);
				col.enabled = false;
				// Pimples 1 to 4 each reveal the next marker in listChiMun, which needs 4 entries;
				// the fifth ends the step.
				if(dem < 4)
				{
					listChiMun[dem].SetActive(true);
					drag2.banTayNext = listChiMun[dem];
					dem ++;
				}
				else
				{
					StartCoroutine(DelayTime());
				}
			}
				
		}
	}

	IEnumerator DelayTime()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
		Destroy (effectClone, 5f);
		GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
		drag2.check2 = false;
		Invoke("ActionNext",1f);
	}

	public void ActionNext()
	{
		tiaLongMay.SetActive(true);
	}
}
