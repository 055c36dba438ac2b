/*
 * On start, plays the vetDauOliu animation; ten seconds later it shows actionNext and destroys
 * both this object and vetDauOliu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class BanTay2 : MonoBehaviour
{
    public GameObject vetDauOliu;
    public GameObject actionNext;

    void Start()
    {
        StartCoroutine(DelayTime());
    }

    void Update()
    {
       
    }

    IEnumerator DelayTime()
    {
        vetDauOliu.GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(10f);

        actionNext.SetActive(true);
        // Destroy takes effect at the end of the frame, so the next line still runs.
        Destroy(gameObject);
        Destroy(vetDauOliu);
    }
}
