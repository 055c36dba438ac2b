/*
 * On click, shows no and shrinks bar to zero scale over half a second. It then spawns a
 * five-second effect, hides bar's parent, and after five more seconds shows actionNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class HopNo : MonoBehaviour
{
    public GameObject no;
    public GameObject bar;
    public GameObject effect;
    public GameObject actionNext;
    public GameObject audioClip;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnMouseDown()
    {
        no.SetActive(true);
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        iTween.ScaleTo(bar, iTween.Hash("scale", new Vector3(0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
        // This wait matches the tween time, so bar's parent is hidden only once the shrink has
        // finished.
        yield return new WaitForSeconds(0.5f);

        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
        Destroy(effectClone, 5f);
        
        bar.transform.parent.gameObject.SetActive(false);
        Invoke("NextStep", 5f);
    }

    public void NextStep()
    {
        actionNext.SetActive(true);
    }
}
