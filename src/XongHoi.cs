/*
 * On click, plays this object's animation and hides its first child for ten seconds. It then hides
 * its second child, stops the animation, spawns an effect and sets the CuoiTuoi trigger on
 * NVChinh. 2.5 seconds later it swaps group1 for group2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class XongHoi : MonoBehaviour
{
    public GameObject kimNanMun;
    public GameObject effect;
    public AudioClip audioClip;
    public AudioClip audioClip1;
    public GameObject group1;
    public GameObject group2;

    void Start()
    {
        
    }

    void Update()
    {
        // The collider, which OnMouseDown needs, is kept on only while child 0 is active.
        if (transform.GetChild(0).gameObject.activeSelf == true)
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
        // DelayTime hides child 0, so Update turns the collider off and a second click can't
        // start another run.
        StartCoroutine(DelayTime());
    }

    IEnumerator DelayTime()
    {
        GetComponent<Animator>().enabled = true;
        transform.GetChild(0).gameObject.SetActive(false);

        yield return new WaitForSeconds(10f);
        transform.GetChild(1).gameObject.SetActive(false);
        GetComponent<Animator>().enabled = false;
        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
        Destroy(effectClone, 5f);

        // GameObject.Find returns only active objects, so NVChinh must be active and carry an
        // Animator here.
        GameObject.Find("NVChinh").GetComponent<Animator>().SetTrigger("CuoiTuoi");
        yield return new WaitForSeconds(2.5f);
        group2.SetActive(true);
        group1.SetActive(false);
        
    }
}
