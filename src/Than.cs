/*
 * Runs three dressing stages, one per object tagged "QuanAo" entering the trigger, counted by dem.
 * Each stage destroys that object, hides this object's first child, swaps which outfit is shown,
 * spawns a five-second effect and opens a popup half a second later.
 */
using UnityEngine;
using System.Collections;

public class Than : MonoBehaviour {

	public GameObject aoKhongMac1;
	public GameObject aoKhongMac2;

	public GameObject aoMac;
	public GameObject aoMacDinh;

	public GameObject popUp1;
	public GameObject popUp2;
	public GameObject popUp3;


	public GameObject effect;

	private int dem;

	// Use this for initialization
	void Start () {
		dem = 0;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "QuanAo")
		{
			StartCoroutine (DelayTime(col));
		}
	}

	IEnumerator DelayTime(Collider2D col)
	{
		// dem rises before the wait, so an entry during the pause goes to the next stage. Once dem
		// reaches 3 no case matches and later entries are ignored.
		switch (dem)
		{
		case 0:
			transform.GetChild(0).gameObject.SetActive(false);
			Destroy(col.gameObject);
			aoKhongMac1.SetActive(true);
			aoMacDinh.SetActive(false);
			dem++;
			GameObject effectClone = Instantiate(effect, transform.position, Quaternion.identity);
			Destroy(effectClone, 5);
			yield return new WaitForSeconds(0.5f);
			popUp1.SetActive(true);
			break;
		case 1:
			transform.GetChild(0).gameObject.SetActive(false);
			Destroy(col.gameObject);
			aoKhongMac2.SetActive(true);
			aoKhongMac1.SetActive(false);
			dem++;
			GameObject effectClone1 = Instantiate(effect, transform.position, Quaternion.identity);
			Destroy(effectClone1, 5);
			yield return new WaitForSeconds(0.5f);
			popUp2.SetActive(true);
			break;
		case 2:
			transform.GetChild(0).gameObject.SetActive(false);
			Destroy(col.gameObject);
			aoMac.SetActive(true);
			aoKhongMac2.SetActive(false);
			dem++;
			GameObject effectClone2 = Instantiate(effect, transform.position, Quaternion.identity);
			Destroy(effectClone2, 5);
			// Only the final stage raises CreatObjectMove.dem, which selects the next hint there.
			CreatObjectMove.dem++;
			yield return new WaitForSeconds(0.5f);
			popUp3.SetActive(true);
			break;
		}
	}
}
