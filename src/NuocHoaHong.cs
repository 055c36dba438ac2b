/*
 * Clicking starts the Animator and swaps the first child for the second. After ten seconds it
 * spawns a five-second effect at the origin, enables actionNext and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class NuocHoaHong : MonoBehaviour {

	public GameObject actionNext;
	public GameObject effect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The collider is on only while the first child shows. OnMouseDown hides that child, so
        // further clicks cannot start another timer.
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
        GetComponent<Animator>().enabled = true;
        transform.GetChild(1).gameObject.SetActive(true);
        transform.GetChild(0).gameObject.SetActive(false);
		StartCoroutine(DelayTime());
	}

	IEnumerator DelayTime()
	{

		yield return new WaitForSeconds(10);

		GameObject effectClone = Instantiate(effect, new Vector3(0f,0f), Quaternion.identity);
		Destroy(effectClone, 5);

		actionNext.SetActive(true);
		Destroy(this.gameObject);
	}
}
