/*
 * Lets the player press and drag this object, which follows the mouse while held and glides back
 * to where it was pressed when released. Child 0 acts as a marker: while it is active, the
 * collider and any Animator are on, and a press hides it until the return tween ends. Another
 * script can set check2 to false, after which Update sends the object home once and switches this
 * component off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dragable : MonoBehaviour
{
    public bool check;
    private Vector3 posStart;
    /// <summary>
    /// Depth from the camera used when converting the mouse's screen position to world space.
    /// </summary>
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
            if (transform.GetComponent<Animator>() != null)
            {
                transform.GetComponent<Animator>().enabled = true;
            }
        }
        else
        {
            // While child 0 is hidden during a drag, this turns the collider off, but the drag
            // branch below turns it back on in the same frame, so it stays enabled while the
            // object is held.
            transform.GetComponent<CircleCollider2D>().enabled = false;
            if (transform.GetComponent<Animator>() != null)
            {
                transform.GetComponent<Animator>().enabled = false;
                // The Vector2 converts to a Vector3 with z set to 0, so the scale becomes (1, 1,
                // 0).
                transform.localScale = new Vector2(1.0F, 1.0F);
            }
        }
        if(check2 && check)
        {
            // Using z = distance places the point 10 units in front of the camera, so the object
            // stays on one plane as it follows the cursor.
            Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 pos = Camera.main.ScreenToWorldPoint(mousePos);
            transform.position = pos;
            transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        if (!check2)
        {
            // Runs only once, because the component disables itself right after and Update stops.
            MoveBack();
            transform.GetComponent<Dragable>().enabled = false;
        }
    }

    void OnMouseDown()
    {
        if (check2)
        {
            if (audioClip != null)
            {
                AudioManager.audioManager.PlaySingle(audioClip, false);
            }
            check = true;
            // Captured on each press; MoveBack also reads it, so before any press it holds
            // Vector3.zero.
            posStart = transform.position;
            transform.GetChild(0).gameObject.SetActive(false);
            banTayNext.SetActive(true);
            Debug.Log("OnMouseDOwn");
        }
    }

    void OnMouseUp()
    {
        if (check2)
        {
            if (audioClip1 != null)
            {
                AudioManager.audioManager.PlaySingle(audioClip1, false);
            }
            check = false;
            iTween.MoveTo(gameObject, iTween.Hash(
                    "position", posStart,
                    "time", 0.5F,
                    "easetype", iTween.EaseType.linear));
            // The 0.5 s wait in DelayTime matches the tween time, so child 0 reappears, and Update
            // turns the collider back on, once the object is home.
            StartCoroutine(DelayTime());
            banTayNext.SetActive(false);
        }
    }

    public void MoveBack()
    {
        iTween.MoveTo(gameObject, iTween.Hash(
                "position", posStart,
                "time", 0.5F,
                "easetype", iTween.EaseType.linear));
        // Also clears any rotation, over a shorter 0.1 s.
        iTween.RotateTo(gameObject, iTween.Hash(
                "rotation", new Vector3(0.0F, 0.0F, 0.0F),
                "time", 0.1F,
                "easetype", iTween.EaseType.linear));
        banTayNext.SetActive(false);
    }

    IEnumerator DelayTime()
    {
        Debug.Log("chien");
        yield return new WaitForSeconds(0.5F);
        transform.GetChild(0).gameObject.SetActive(true);
    }
}
