using UnityEngine;

/// <summary>
/// Rinses the mask off, lowering alpha by 0.01 per step, about 100 steps from full.
/// </summary>
public class VoiHs_1 : MonoBehaviour {

	public GameObject matNa;
	public Dragable1 drag1;
	public GameObject effect;
	public GameObject banTayNext; 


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
			color.a -= 0.01f;
			matNa.GetComponent<SpriteRenderer>().color = color;
			// drag1.check2 is cleared here, so the finish block runs once while overlapping.
			if(color.a <= 0 && drag1.check2)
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
