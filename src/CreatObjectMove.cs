/*
 * Pressing this object hides its first child, shows hint banTayNext[dem] and spawns objectPrefab,
 * which follows the pointer while dragging. On release the copy is destroyed and the child
 * restored, unless a drag found no copy and cleared check. The static dem is reset in Start and
 * raised by Than, which picks the hint.
 */
using UnityEngine;

public class CreatObjectMove : MonoBehaviour {


	public GameObject objectPrefab;
	private GameObject objectInstance;
	public GameObject[] banTayNext;
	public bool check;
	public static int dem;

	public AudioClip audioClip;
	public AudioClip audioClip1;
	// Use this for initialization
	void Start () {
		dem = 0;
		check = true;
	}
	
	// Update is called once per frame
	void Update () {

        // The collider, and so mouse input, is live only while the first child is shown, and
        // OnMouseDown hides that child.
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
		AudioManager.audioManager.PlaySingle(audioClip, false);

		banTayNext[dem].SetActive(true);
		transform.GetChild(0).gameObject.SetActive(false);
		objectInstance = Instantiate(objectPrefab, transform.position, Quaternion.identity);
	}
	void OnMouseUp()
	{
		if (check)
		{
			AudioManager.audioManager.PlaySingle(audioClip1, false);
			banTayNext[dem].SetActive(false);
			transform.GetChild(0).gameObject.SetActive(true);
			Destroy(objectInstance);
		}
		else
		{
			check = true;
		}
	}
	void OnMouseDrag()
	{
		if(objectInstance != null)
		{
			Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f);
			Vector3 position = Camera.main.ScreenToWorldPoint(mousePos);
			objectInstance.transform.position = position; 
		}
		else
		{
			 check = false;
		}
	}
}
