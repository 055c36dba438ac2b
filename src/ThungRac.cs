/*
 * Runs a trash-bin step with two kinds of input. The first click on the bin hides child 0, swings
 * the lid (child 1) to -90 degrees, and shows the first hint. Each object tagged Rac that enters
 * is sent spinning into the bin and shrunk away, and then the next hint appears. After the sixth
 * piece, child 0 is shown again. The next click closes the lid, moves the bin off to x = 6, and
 * shows actionNext. dem and check are shared between the click path and the trigger path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThungRac : MonoBehaviour
{
    public GameObject[] banTayChiRac;
    public GameObject actionNext;
    int dem;
    public GameObject effect;
    /// <summary>
    /// True until the first click, which chooses opening the lid over closing it.
    /// </summary>
    bool check;
    public AudioClip audioClip;
    void Start()
    {
        check = true;
        dem = 0;
    }
    void Update()
    {
    }
    void OnMouseDown()
    {
        // Plays the sound on every click, before the branch.
        AudioManager.audioManager.PlaySingle(audioClip, false);
        if (check)
        {
            StartCoroutine(DelayTime());
            check = false;
        }
        else
        {
            // Any click after the first takes this path, whatever dem is.
            StartCoroutine(DelayTime2());
        }

    }
    IEnumerator DelayTime()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        iTween.RotateTo(transform.GetChild(1).gameObject, iTween.Hash("rotation", new Vector3(0, 0, -90), "time", 1, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        // dem is still 0 here, so the first hint shown is banTayChiRac[0].
        banTayChiRac[dem].SetActive(true);
    }
    IEnumerator DelayTime2()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        iTween.RotateTo(transform.GetChild(1).gameObject, iTween.Hash("rotation", new Vector3(0, 0, 0), "time", 1, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        // The lid gets 1.5 seconds to close, more than its 1-second rotation, before the bin
        // moves.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(6, transform.position.y, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        actionNext.SetActive(true);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Rac")
        {
            StartCoroutine(DelayTime1(col));
        }
    }
    IEnumerator DelayTime1(Collider2D col)
    {
        GameObject effectClone;
        effectClone = Instantiate(effect, transform.position, Quaternion.identity);
        Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
        col.gameObject.GetComponent<Dragable2>().check2 = false;
        // The move and the 720-degree spin run together over 0.5 seconds, with the piece at a
        // fixed point above the bin.
        iTween.MoveTo(col.gameObject, iTween.Hash("position", new Vector3(3.41f, 0.2f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        iTween.RotateTo(col.gameObject, iTween.Hash("rotation", new Vector3(0, 0, 720), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(col.gameObject, iTween.Hash("position", new Vector3(3.41f, -1.9f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
        // The shrink lasts 2 seconds, but the wait is only 1, so the next hint appears while the
        // piece is still shrinking.
        iTween.ScaleTo(col.gameObject, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 2, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // Pieces 1 to 5 raise dem to 1 to 5 and show hints 1 to 5, so banTayChiRac needs 6
        // entries. The sixth piece re-shows child 0.
        if (dem < 5)
        {
            dem++;
            banTayChiRac[dem].SetActive(true);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }
}
