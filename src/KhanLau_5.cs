/*
 * While a VetNuoc-tagged sprite overlaps, its alpha falls by 0.005 per physics step and a sound
 * plays. At zero it ends the step through drag1, spawns an effect and disables the sprite's
 * collider. One second later it shows vetTinhDau and banTayNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class KhanLau_5 : MonoBehaviour
{
    public Dragable1 drag1;
    public GameObject effect;
    public GameObject banTayNext;
    public GameObject vetTinhDau;
    public AudioClip audioClip;

    void Start()
    {
       
    }

    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "VetNuoc")
        {
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            color.a -= 0.005f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;

            AudioManager.audioManager.PlaySingle(audioClip, true);

            if (color.a <= 0f)
            {
                drag1.check2 = false;
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                // With the collider off the overlap stops, so the finishing block and its Invoke
                // run once.
                col.gameObject.GetComponent<CircleCollider2D>().enabled = false;

                drag1.banTayNext.SetActive(false);
                Invoke("ActionNext", 1f);
            }
        }
    }

    public void ActionNext()
    {
        vetTinhDau.SetActive(true);
        banTayNext.SetActive(true);
    }
}
