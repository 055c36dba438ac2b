/*
 * Makes this object draggable while check2 is true. A press records the start and hides child 0,
 * OnMouseDrag moves the object under the cursor, and a release tweens it back over 0.5 s and shows
 * child 0 again afterwards. Other scripts turn check2 off to lock the object where it is, and turn
 * it on to hand control back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dragable2 : MonoBehaviour
{
    /// <summary>
    /// True only between press and release; Update uses it to keep the collider on while child 0 is
    /// hidden.
    /// </summary>
    bool check;
    private Vector3 posStart;
    float distance = 10;
    public GameObject banTayNext;
    public bool check2;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    // Use this for initialization
    void Start ()
    {
        check2 = true;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (transform.GetChild(0).gameObject.activeSelf)
        {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        else
        {
            transform.GetComponent<CircleCollider2D>().enabled = false;
        }
        if (check2 && check)
        {
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }
    }

    void OnMouseDown()
    {
        if (check2)
        {
            AudioManager.audioManager.PlaySingle(audioClip, false);
            check = true;
            posStart = transform.position;
            transform.GetChild(0).gameObject.SetActive(false);
            if (banTayNext != null)
            {
                banTayNext.SetActive(true);
            }
        }
    }

    void OnMouseUp()
    {
        if (check2)
        {
            AudioManager.audioManager.PlaySingle(audioClip1, false);
            check = false;
            iTween.MoveTo(gameObject, iTween.Hash(
                    "position", posStart,
                    "time", 0.5F,
                    "easetype", iTween.EaseType.linear));
            StartCoroutine(DelayTime());
            if (banTayNext != null)
            {
                banTayNext.SetActive(false);
            }
        }
        else
        {
            // If check2 was turned off during a drag, the release still hides banTayNext.
            if (banTayNext != null)
            {
                banTayNext.SetActive(false);
            }
        }
    }

    void OnMouseDrag()
    {
        if (check2)
        {
            // Maps the cursor to world space at depth distance, so the object moves on a fixed
            // plane in front of the camera.
            Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 pos = Camera.main.ScreenToWorldPoint(mousePos);
            transform.position = pos;
        }
    }
    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5F);
        transform.GetChild(0).gameObject.SetActive(true);
    }
}
