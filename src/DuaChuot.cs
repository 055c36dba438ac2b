/*
 * Counts drops of "Mat"-tagged objects on this object. Each counted object has its child 0 swapped
 * for child 1 and its collider turned off, and the hint under matTrai is shown and handed to
 * drag1. The second drop ends the drag and shows dongHo. Ten seconds later, ActionNext removes
 * duaChuotMat and plays the cheer and effect, and ActionNext1 shows finishJob three seconds after
 * that.
 */
using UnityEngine;

public class DuaChuot : MonoBehaviour {

	int dem;
	public GameObject matTrai;
	public GameObject dongHo;
	public GameObject duaChuotMat;
	public GameObject effect;
	public GameObject finishJob;
	public AudioClip audioClip1;
	public Dragable1 drag1;

	// Use this for initialization
	void Start () {
		dem = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Mat")
		{
			dem ++;
			col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
			// Turning the collider off keeps the same object from being counted again on a later
			// enter.
			col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
			matTrai.transform.GetChild(0).gameObject.SetActive(true);
			drag1.banTayNext = matTrai.transform.GetChild(0).gameObject;
			AudioManager.audioManager.PlaySingle(audioClip1,false);
			// dem goes 1, then 2, so this branch runs from the second counted object on.
			if(dem > 1)
			{
				matTrai.transform.GetChild(0).gameObject.SetActive(false);
				drag1.check2 = false;
				dongHo.SetActive(true);
				Invoke("ActionNext",10f);
			}

		}
	}

	public void ActionNext()
	{
		dongHo.SetActive(false);
		Destroy(duaChuotMat);
		GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
		GameObject effectClone = Instantiate (effect, new Vector3(0,0), Quaternion.identity);
		Destroy (effectClone, 5f);
		Invoke("ActionNext1",3f);
	}

	public void ActionNext1()
	{
		finishJob.SetActive(true);
	}
}
