/*
 * Each frame, turns the Animator on child 1 on or off to match whether child 0 is active; the
 * object needs at least two children, and a child 1 without an Animator is skipped.
 */
using UnityEngine;

public class CheckItemMove : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(transform.GetChild(0).gameObject.activeSelf)
        {
            if(transform.GetChild(1).GetComponent<Animator>() != null)
            {
                transform.GetChild(1).GetComponent<Animator>().enabled = true;
            }
        }
        else
        {
            if (transform.GetChild(1).GetComponent<Animator>() != null)
            {
                transform.GetChild(1).GetComponent<Animator>().enabled = false;
            }
        }
	}
}
