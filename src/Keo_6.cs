/*
 * While this object overlaps a Toc-tagged collider, it spawns a lonTocPrefab clone half a unit to
 * its left every 0.5 s of contact. The tenth clone ends the step through drag1, and one second
 * later banTayNext is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Keo_6 : MonoBehaviour
{
    private float time;
    public GameObject lonTocPrefab;
    private int dem;
    public Dragable1 drag1;
    public GameObject banTayNext;
    public GameObject effect;

    void Start()
    {
        dem = 0;
        time = 0.5f;
    }
    void Update()
    {
       
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Toc")
        {
           
            // Inside a physics callback deltaTime is the fixed step, so the countdown measures
            // contact time. It is not reset when contact ends, so partial progress carries over.
            time -= Time.deltaTime;

            if (time <= 0f)
            {
                GameObject lonTocClone = Instantiate(lonTocPrefab, new Vector2(transform.position.x - 0.5f, transform.position.y), Quaternion.identity);
                Destroy(lonTocClone, 5f);

                dem++;
                time = 0.5f;

                if (dem == 10)
                {
                    drag1.check2 = false;
                    drag1.banTayNext.SetActive(false);
                    GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                    Destroy(effectClone, 5f);
                    Invoke("ActionNext", 1f);
                }
            }
        }
    }

    public void ActionNext()
    {
        banTayNext.SetActive(true);
    }
}
