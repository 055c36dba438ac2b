/*
 * Handles two overlaps in turn. A VetNuoc-tagged sprite fades in by 0.005 per physics step. At
 * full alpha drag1 is stopped, the sprite's collider is disabled, xaPhong is shown, voiHS1 is
 * swapped for voiHs2, and ActionNext shows banTayNext a second later. XaPhong-tagged colliders are
 * then counted, and the twelfth destroys suaTam and starts a timed chain through DelayTime and
 * BanTayDelay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VoiHS_5 : MonoBehaviour
{
    public Dragable1 drag1;
    public GameObject effect;
    public GameObject banTayNext;
    public GameObject xaPhong;
    public GameObject banTayChiTan;
    public GameObject suaTam;
    public GameObject voiHS1;
    public GameObject voiHs2;
    public GameObject vetNuoc;
    private int dem;
    void Start()
    {
        dem = 0;
    }

    void Update()
    {
        
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "VetNuoc")
        {
            Color color = col.gameObject.GetComponent<SpriteRenderer>().color;
            color.a += 0.005f;
            col.gameObject.GetComponent<SpriteRenderer>().color = color;

            if (color.a >= 1f)
            {
                drag1.check2 = false;
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                col.gameObject.GetComponent<CircleCollider2D>().enabled = false;

                drag1.banTayNext.SetActive(false);
                xaPhong.SetActive(true);

                voiHS1.SetActive(false);
                voiHs2.SetActive(true);
                Invoke("ActionNext", 1f);
            }
        }
        // Not an else: both tags are checked on each call, though a GameObject carries only one
        // tag. Each XaPhong object is counted once because its collider is disabled here.
        if (col.gameObject.tag == "XaPhong")
        {
            dem++;
            col.gameObject.GetComponent<CircleCollider2D>().enabled = false;
            col.gameObject.GetComponent<ParticleSystem>().loop = false;

            if (dem == 12)
            {
                Destroy(suaTam);
                // The chain runs by method names. DelayTime runs after 5 s, then BanTayDelay 2 s
                // later, which re-enables vetNuoc's collider so that overlap can fire again and
                // shows banTayChiTan.
                Invoke("DelayTime", 5f);
            }
        }
    }

    public void DelayTime()
    {
        drag1.check2 = false;
        GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
        Destroy(effectClone, 5f);

        Invoke("BanTayDelay", 2f);
    }

    public void BanTayDelay()
    {
        vetNuoc.GetComponent<CircleCollider2D>().enabled = true;
        banTayChiTan.SetActive(true);
    }
    

    public void ActionNext()
    {
        banTayNext.SetActive(true);
    }
}
