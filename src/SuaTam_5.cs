/*
 * While a SuaTam-tagged sprite overlaps, its alpha rises by 0.005 per physics step and a sound
 * plays. When it reaches full alpha and drag1.check2 is still set, it clears check2 and spawns an
 * effect. One second later it shows banTayNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SuaTam_5 : MonoBehaviour
{
    public Dragable1 drag1;
    public GameObject effect;
    public GameObject banTayNext;
    public AudioClip audioClip;
    void Start()
    {
      
    }

    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "SuaTam")
        {
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            color.a += 0.005f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;

            // The sound plays on every step of the overlap, including after the sprite is full.
            AudioManager.audioManager.PlaySingle(audioClip,true);

            // drag1.check2 is cleared here, so this block runs once while the overlap lasts.
            if (color.a >= 1f && drag1.check2)
            {
                drag1.check2 = false;
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);

                Invoke("ActionNext", 1f);
            }
        }
    }

    public void ActionNext()
    {
        banTayNext.SetActive(true);
    }
}
