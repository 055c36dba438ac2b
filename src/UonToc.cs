/*
 * Clicking starts the Animator and hides the first child, which makes Update disable the collider.
 * Twenty seconds later the animation stops, a five-second effect spawns, tocUon replaces
 * tocThuong, and actionNext is enabled one second after that.
 */
using UnityEngine;
using System.Collections;

public class UonToc : MonoBehaviour {

	public GameObject effect;
	public GameObject actionNext;
	public GameObject tocThuong;
	public GameObject tocUon;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (transform.GetChild(0).gameObject.activeSelf)
        {
            GetComponent<CircleCollider2D>().enabled = true;
        }
        else
        {
            GetComponent<CircleCollider2D>().enabled = false;
        }
	}

	void OnMouseDown()
	{
		StartCoroutine(DelayTime());
	}

	IEnumerator DelayTime()
	{
        GetComponent<Animator>().enabled = true;
		transform.GetChild(0).gameObject.SetActive(false);

        // The collider stays off while the child is hidden, so further clicks cannot restart this
        // wait.
        yield return new WaitForSeconds(20f);

        GetComponent<Animator>().enabled = false;

		GameObject effectClone = Instantiate(effect, new Vector3(0f, 0f), Quaternion.identity);
		Destroy(effectClone, 5);
		tocUon.SetActive(true);
		tocThuong.SetActive(false);
		
		yield return new WaitForSeconds(1);
		actionNext.SetActive(true);
	}
}
