using UnityEngine;

/// <summary>
/// Face mask is painted on while the tool stays on it; alpha rises by 0.01 per physics step.
/// </summary>
public class DapMatNa : MonoBehaviour {
	
	public GameObject matNa;
	public Dragable1 drag1;
	public GameObject effect;
	public GameObject banTayNext; 
	public AudioClip audioClip;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerStay2D(Collider2D col)
	{
		if(col.gameObject.tag == "MatNa")
		{
			Color color = matNa.GetComponent<SpriteRenderer>().color;
			// At 0.01 per step, 100 overlapping steps from zero bring the mask to full.
			color.a += 0.01f;
			matNa.GetComponent<SpriteRenderer>().color = color;
			AudioManager.audioManager.PlaySingle(audioClip,true);
			// drag1.check2 is cleared here, so later steps while the tool still overlaps don't run
			// this block again.
			if(color.a >= 1f && drag1.check2)
			{
				drag1.check2 = false;
				GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
				Destroy (effectClone, 5f);
				GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
				Invoke("ActionNext",1f);
			}
		}
	}

	public void ActionNext()
	{
		banTayNext.SetActive(true);
	}
}
