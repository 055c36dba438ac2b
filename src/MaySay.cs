using UnityEngine;

/// <summary>
/// Dryer that fades the dry hair in and the plain hair out while it stays over an object tagged
/// "Toc".
/// </summary>
public class MaySay : MonoBehaviour {
	public GameObject tocRoi;
	public GameObject tocThuong;
	public Dragable1 drag1;
	public GameObject effect;
	public GameObject nuoc;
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
		if (col.gameObject.tag == "Toc")
		{
			AudioManager.audioManager.PlaySingle(audioClip, true);
			Color tocRoiColor = tocRoi.GetComponent<SpriteRenderer>().color;
			// Alpha rises 0.005 per physics step, so going from 0 to 1 takes about 200 steps of
			// overlap.
			tocRoiColor.a += 0.005f;
			tocRoi.GetComponent<SpriteRenderer>().color = tocRoiColor;

			Color tocThuongColor = tocThuong.GetComponent<SpriteRenderer>().color;
			tocThuongColor.a -= 0.005f;
			tocThuong.GetComponent<SpriteRenderer>().color = tocThuongColor;

			nuoc.SetActive(false);

			// Reaching full alpha disables the drag and hides the hint hand; the Invoke then shows
			// the next hint. drag1.check2 keeps this to once.
			if (tocRoiColor.a >= 1 && drag1.check2)
			{
				drag1.check2 = false;
				GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
				Destroy(effectClone, 5);
				drag1.banTayNext.SetActive(false);
				Invoke("ActionNext", 1);
			}
		}
	}
	public void ActionNext()
	{
		banTayNext.SetActive(true);
	}

	
}
