/*
 * While a KemDuong-tagged sprite overlaps, its alpha rises by 0.005 per physics step and a sound
 * plays. At full alpha it clears drag1.check2, spawns an effect, disables the sprite's collider
 * and hides drag1's banTayNext. It also slides bar off if one is set, and one second later
 * ActionNext shows banTayNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class KemDuong_5 : MonoBehaviour
{
    public Dragable1 drag1;
    public GameObject effect;
    public GameObject banTayNext;
    public GameObject bar;
    public GameObject actionNext1;
    public AudioClip audioClip;
    
    void Start()
    {
       
    }
    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "KemDuong")
        {
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            // From alpha 0 this takes 200 steps, about four seconds at a 0.02 s physics step.
            color.a += 0.005f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;

            AudioManager.audioManager.PlaySingle(audioClip, true);

            if (color.a >= 1f)
            {
                drag1.check2 = false;
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                col.gameObject.GetComponent<CircleCollider2D>().enabled = false;

                drag1.banTayNext.SetActive(false);

                // bar and actionNext1 are optional; both are null-checked so the step works
                // without them.
                if(bar != null)
                {
                    iTween.MoveTo(bar, iTween.Hash("position", new Vector3(-6, bar.transform.localPosition.y), "time", 0.5f, "easetype", iTween.EaseType.linear, "isLocal", true));
                }
                Invoke("ActionNext", 1f);
            }
        }
    }

    public void ActionNext()
    {
        banTayNext.SetActive(true);
        if(actionNext1 != null)
        {
            actionNext1.SetActive(false);
        }
    }
}
