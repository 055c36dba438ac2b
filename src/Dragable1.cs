/*
 * Drags a separate object, gameObjectMove, in place of this one: a press hides this sprite and
 * bongItem, shows gameObjectMove and makes it follow the mouse, and a release glides it back to
 * this object's position and swaps the sprites back after 0.5 s. Child 0 decides whether this
 * object's collider is on. When another script sets check2 to false, Update returns gameObjectMove
 * and hides the marker, and 0.5 s later this component disables itself so the item can no longer
 * be picked up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dragable1 : MonoBehaviour
{
    public bool check;
    private Vector3 posStart;
    float distance = 10;
    public GameObject banTayNext;
    public GameObject gameObjectMove;
    public bool check2;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    public GameObject bongItem;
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
            Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
            Vector3 pos = Camera.main.ScreenToWorldPoint(mousePos);
            // Only gameObjectMove follows the cursor; this object stays put, which is why posStart
            // can be read from its own transform.
            gameObjectMove.transform.position = pos;

            // Kept on every frame while held; OnMouseUp turns it off again.
            gameObjectMove.transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        // This branch repeats every frame until DelayTime3 disables the component 0.5 s later, so
        // during that window a fresh tween and coroutine start each frame, all heading to the same
        // posStart.
        if (!check2)
        {
            if(gameObjectMove != null)
            {
                gameObjectMove.GetComponent<CircleCollider2D>().enabled = false;
            }
            if(banTayNext != null)
            {
                banTayNext.SetActive(false);
            }
            iTween.MoveTo(gameObjectMove, iTween.Hash(
                    "position", posStart,
                    "time", 0.5F,
                    "easetype", iTween.EaseType.linear));
            StartCoroutine(DelayTime3());
        }
    }

    void OnMouseDown()
    {
        // Runs on every press, even after check2 has gone false.
        if (gameObjectMove != null)
        {
            gameObjectMove.transform.GetComponent<CircleCollider2D>().enabled = true;
        }
        if (check2)
        {
            transform.GetComponent<SpriteRenderer>().enabled = false;
            if (bongItem != null)
            {
                bongItem.SetActive(false);
            }
            if (audioClip != null)
            {
                AudioManager.audioManager.PlaySingle(audioClip, false);
            }
            check = true;
            // The return target is this object's own position, not where gameObjectMove last was.
            posStart = transform.position;
            gameObjectMove.SetActive(true);
            transform.GetChild(0).gameObject.SetActive(false);
            if (banTayNext != null)
            {
                banTayNext.SetActive(true);
            }
        }
    }

    void OnMouseUp()
    {
        if (gameObjectMove != null)
        {
            gameObjectMove.transform.GetComponent<CircleCollider2D>().enabled = false;
        }
        if (check2)
        {
            if (audioClip1 != null)
            {
                AudioManager.audioManager.PlaySingle(audioClip1, false);
            }
            check = false;
            iTween.MoveTo(gameObjectMove, iTween.Hash(
                    "position", posStart,
                    "time", 0.5F,
                    "easetype", iTween.EaseType.linear));
            // DelayTime waits as long as the tween, then restores this sprite, bongItem and child
            // 0 and hides gameObjectMove again.
            StartCoroutine(DelayTime());
        }
        else
        {
            DelayTime();
        }
        if (banTayNext != null)
        {
            banTayNext.SetActive(false);
        }
    }

    public void MoveBack()
    {
        iTween.MoveTo(gameObjectMove, iTween.Hash(
                "position", posStart,
                "time", 0.5F,
                "easetype", iTween.EaseType.linear));
       
        // DelayTime2 runs by name after the 0.5 s tween, hiding gameObjectMove once it has
        // arrived; the string must match that method's name.
        Invoke("DelayTime2", 0.5F);
        if (banTayNext != null)
        {
            banTayNext.SetActive(false);
        }
    }

    public void DelayTime2()
    {
        gameObjectMove.SetActive(false);
        if (banTayNext != null)
        {
            banTayNext.SetActive(false);
        }
    }

    IEnumerator DelayTime()
    {
        yield return new WaitForSeconds(0.5F);
        this.transform.GetComponent<SpriteRenderer>().enabled = true;
        if(bongItem != null)
        {
            bongItem.SetActive(true);
        }
        gameObjectMove.SetActive(false);
        transform.GetChild(0).gameObject.SetActive(true);
    }

    IEnumerator DelayTime3()
    {
        yield return new WaitForSeconds(0.5F);
        gameObjectMove.SetActive(false);
        transform.GetChild(0).gameObject.SetActive(false);
        this.transform.GetComponent<SpriteRenderer>().enabled = true;
        // Disabling the component stops Update, which ends the per-frame return branch.
        transform.GetComponent<Dragable1>().enabled = false;
    }
}
